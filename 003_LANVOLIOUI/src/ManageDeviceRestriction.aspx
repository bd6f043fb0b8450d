<%@ Page Title="Device Type Restriction" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ManageDeviceRestriction.aspx.cs" Inherits="LANVOLIO.UI.ManageDeviceRestriction" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { window.location.href = url != '' ? url : 'ListAccessoryType.aspx'; }
    </script>
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:HiddenField ID="hfrestrictedFor" runat="server" />
    <table class="grid">
        <tr><th></th><th>Device Type</th><th>Short Name</th></tr>
        <asp:Repeater ID="rptDeviceTypeList" runat="server">
            <ItemTemplate>
                <tr>
                    <td><asp:CheckBox ID="chkDeviceType" runat="server" Checked='<%# Convert.ToBoolean(Eval("IsDeviceAssociated")) %>' />
                        <asp:HiddenField ID="hfDeviceTypeID" runat="server" Value='<%# Eval("id") %>' /></td>
                    <td><%# Eval("DeviceTypeName") %></td>
                    <td><%# Eval("DeviceTypeShortName") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" />
</asp:Content>
