<%@ Page Title="Notes" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="CustomerAndOperatorNotes.aspx.cs" Inherits="LANVOLIO.UI.CustomerAndOperatorNotes" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1><asp:Literal ID="ltrCustomerOperatorNoteHeader" runat="server" /></h1>
    <table class="form">
        <tr>
            <td class="customer-operator-notes"><asp:Literal ID="ltrCustomerOperatorNote" runat="server" /></td>
        </tr>
        <tr id="trNoDataFound" runat="server" visible="false">
            <td>No notes found.</td>
        </tr>
    </table>
</asp:Content>
