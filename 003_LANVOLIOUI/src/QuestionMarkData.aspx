<%@ Page Title="Help" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="QuestionMarkData.aspx.cs" Inherits="LANVOLIO.UI.QuestionMarkData" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HiddenField ID="hdfOccupant" runat="server" />
    <h2><asp:Label ID="headerValue" runat="server" /></h2>
    <p><asp:Label ID="lblQuestionMarkMsg" runat="server" /></p>
</asp:Content>
