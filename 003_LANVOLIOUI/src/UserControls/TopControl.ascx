<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TopControl.ascx.cs" Inherits="LANVOLIO.UI.UserControls.TopControl" %>
<div class="top">
    <asp:HiddenField ID="hdnLANVOLIOTitle" runat="server" />
    <span class="title"><%= hdnLANVOLIOTitle.Value %></span>
    <span class="user">Welcome <asp:Literal ID="ltrLoggedUserName" runat="server" /> |
        <%= currentLocalTime.ToString("MM/dd/yyyy hh:mm tt") %> |
        <asp:LinkButton ID="btnLogout" runat="server" Text="Logout" OnClick="btnLogout_Click" CausesValidation="false" /></span>
</div>
