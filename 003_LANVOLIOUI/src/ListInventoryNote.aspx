<%@ Page Title="Inventory Notes" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListInventoryNote.aspx.cs" Inherits="LANVOLIO.UI.ListInventoryNote" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Notes of <asp:Literal ID="ltrInvetoryName" runat="server" /></h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    <asp:Button ID="btnExport" runat="server" Text="Export PDF" OnClick="btnExport_Click" Enabled="false" CausesValidation="false" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="grid">
        <tr><th>Date</th><th>Note</th></tr>
        <asp:Repeater ID="rptInventoryNote" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("CreatedDate", "{0:MM/dd/yyyy hh:mm tt}") %></td><td><%# Eval("NoteText") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
        <tr id="trNoDatafound" runat="server"><td colspan="2">No notes found.</td></tr>
    </table>
</asp:Content>
