<%@ Page Title="No Access" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="NoAccess.aspx.cs" Inherits="LANVOLIO.UI.NoAccess" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>No Access</h1>
    <p>You do not have access to this page.</p>
</asp:Content>
