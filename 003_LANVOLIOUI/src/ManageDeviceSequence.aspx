<%@ Page Title="Device Sequence" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ManageDeviceSequence.aspx.cs" Inherits="LANVOLIO.UI.ManageDeviceSequence" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Device Sequence For <asp:Literal ID="ltrlLocationName" runat="server" /></h1>
    <a href="ListLocation.aspx">Back</a>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:Repeater ID="rptDeviceSequence" runat="server">
        <HeaderTemplate><ol id="sortable"></HeaderTemplate>
        <ItemTemplate>
            <li data-id='<%# Eval("LocationRestriction.ID") %>'><%# Eval("DeviceType.DeviceTypeName") %>
                <a href="#" onclick="return moveUp(this);">Move up</a></li>
        </ItemTemplate>
        <FooterTemplate></ol></FooterTemplate>
    </asp:Repeater>
    <asp:HiddenField ID="hfDeviceSequence" runat="server" />
    <asp:Button ID="btnSaveDeviceSequence" runat="server" Text="Save" OnClick="btnSaveDeviceSequence_Click" OnClientClick="setDeviceSequence();" />
    <script type="text/javascript">
        function moveUp(link) {
            var item = link.parentNode;
            if (item.previousElementSibling) {
                item.parentNode.insertBefore(item, item.previousElementSibling);
            }
            return false;
        }
        // The save reads the order from hfDeviceSequence as a comma list of the restriction IDs.
        function setDeviceSequence() {
            var ids = [], items = document.querySelectorAll('#sortable li');
            for (var i = 0; i < items.length; i++) {
                ids.push(items[i].getAttribute('data-id'));
            }
            document.getElementById('<%= hfDeviceSequence.ClientID %>').value = ids.join(',');
        }
    </script>
</asp:Content>
