<%@ Page Title="Customer Passwords" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="changeCustomerPassword.aspx.cs" Inherits="LANVOLIO.UI.changeCustomerPassword" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Customer Passwords</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <p>Gives a generated password to every customer who has none.</p>
    <asp:Button ID="submit" runat="server" Text="Generate Passwords" OnClick="submit_Click" />
</asp:Content>
