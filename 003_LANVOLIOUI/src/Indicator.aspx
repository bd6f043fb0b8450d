<%@ Page Title="Indicator" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="Indicator.aspx.cs" Inherits="LANVOLIO.UI.Indicator" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Indicator</h1>
</asp:Content>
