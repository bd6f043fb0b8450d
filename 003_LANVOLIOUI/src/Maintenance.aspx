<%@ Page Title="Maintenance" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="Maintenance.aspx.cs" Inherits="LANVOLIO.UI.Maintenance" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function fnParentLocation() { alert('Please select a parent location.'); }
        function fnDeviceSelection() { alert('Please select a device type.'); }
    </script>
    <h1>Maintenance</h1>
    <table class="form">
        <tr>
            <td>Parent Location</td>
            <td><asp:DropDownList ID="ddlParentLocation" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlParentLocation_SelectedIndexChanged" /></td>
            <td>Device Type</td>
            <td><asp:DropDownList ID="ddlDeviceType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDeviceType_SelectedIndexChanged" /></td>
            <td><asp:TextBox ID="txtSearchText" runat="server" /></td>
            <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                <asp:Button ID="btnExport" runat="server" Text="Export" OnClick="btnExport_Click" />
                <asp:Button ID="btnNewTemplate" runat="server" Text="New Log" OnClick="btnNewTemplate_Click" /></td>
        </tr>
    </table>
    <table class="grid">
        <tr><th>Parent Location</th><th>Created Date/Time</th><th>Form Number</th><th>Created By</th><th>Completed Date/Time</th><th></th></tr>
        <asp:Repeater ID="rptDevicePerParentLocation" runat="server" OnItemCommand="rptDevicePerParentLocation_ItemCommand" OnItemDataBound="rptDevicePerParentLocation_ItemDataBound">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("ParentLocationName") %></td>
                    <td><%# Eval("CreatedOn") %></td>
                    <td><a href='MaintenanceAddEdit.aspx?MFid=<%# Eval("MaintenanceFormId") %>'><%# Eval("Name") %></a></td>
                    <td><%# Eval("CreatedByName") %></td>
                    <td><%# Eval("UpdatedOn") %></td>
                    <td><asp:LinkButton ID="lnkPDF" runat="server" Text="PDF" CommandName="PDF" CommandArgument='<%# Eval("MaintenanceFormId") %>' /></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</asp:Content>
