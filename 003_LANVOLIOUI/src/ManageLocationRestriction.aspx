<%@ Page Title="Location Restriction" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ManageLocationRestriction.aspx.cs" Inherits="LANVOLIO.UI.ManageLocationRestriction" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upManageLocationRestriction" runat="server">
        <ContentTemplate>
            <h1><asp:Label ID="lblHeader" runat="server" /></h1>
            <asp:Button ID="btnBack" runat="server" Text="Back" CausesValidation="false" />
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:HiddenField ID="hfrestrictedType" runat="server" />
            <asp:HiddenField ID="hfrestrictedFor" runat="server" />
            <asp:HiddenField ID="hfAddedLocation" runat="server" />
            <asp:Repeater ID="rptParentLocation" runat="server" OnItemDataBound="rptParentLocation_ItemDataBound">
                <HeaderTemplate>
                    <table class="grid">
                        <tr><th>Parent Location</th><th>Rental Site</th><th>Restricted</th><th>Training Video</th>
                            <th id="thplbilling" runat="server">Price Description</th><th id="thalbilling" runat="server">Price Description</th></tr>
                </HeaderTemplate>
                <ItemTemplate>
                    <tr><th colspan="4"><%# Eval("LocationName") %></th></tr>
                    <asp:Repeater ID="rptRentalLocation" runat="server" OnItemDataBound="rptRentalLocation_ItemDataBound">
                        <ItemTemplate>
                            <tr class="restriction">
                                <td></td>
                                <td><%# Eval("LocationName") %>
                                    <asp:HiddenField ID="hfRentalSiteLocationID" runat="server" Value='<%# Eval("RentalSiteLocationID") %>' />
                                    <asp:HiddenField ID="hfDeviceVideoMaapingIDRental" runat="server" Value='<%# Eval("DMID") %>' />
                                    <asp:HiddenField ID="hfMappedVideoId" runat="server" Value='<%# Eval("VideoID") %>' /></td>
                                <td><asp:CheckBox ID="chkLocationRestiction" runat="server" Checked='<%# Convert.ToBoolean(Eval("checkLocationRestiction")) %>' />
                                    <asp:HyperLink ID="hypPriceList" runat="server" Text="Price List" Visible='<%# hfrestrictedType.Value == "device" && Convert.ToBoolean(Eval("checkLocationRestiction")) && LANVOLIO.UI.Helper.Authentication.HasLoggedUserAsSuperAdmin() %>'
                                        NavigateUrl='<%# "ListBillingProfileByDeviceAndLocation.aspx?deviceTypeID=" + hfrestrictedFor.Value + "&locationID=" + Eval("RentalSiteLocationID") %>' /></td>
                                <td><asp:DropDownList ID="lstDeviceTrainingVideoLocation" runat="server" AppendDataBoundItems="true">
                                        <asp:ListItem Text="Select Video" Value="" />
                                    </asp:DropDownList></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </ItemTemplate>
                <FooterTemplate>
                    </table>
                </FooterTemplate>
            </asp:Repeater>
            <div id="divAnonymousLocation" runat="server">
                <h2>Rental sites without a parent location</h2>
                <asp:Repeater ID="rptAnonymousLocation" runat="server" OnItemDataBound="rptAnonymousLocation_ItemDataBound">
                    <HeaderTemplate>
                        <table class="grid">
                            <tr><th>Rental Site</th><th>Restricted</th><th>Training Video</th></tr>
                    </HeaderTemplate>
                    <ItemTemplate>
                        <tr class="restriction">
                            <td><%# Eval("LocationName") %>
                                <asp:HiddenField ID="hfRentalSiteLocationID" runat="server" Value='<%# Eval("RentalSiteLocationID") %>' />
                                <asp:HiddenField ID="hfDeviceVideoMaapingID" runat="server" Value='<%# Eval("DMID") %>' />
                                <asp:HiddenField ID="hfMappedVideoId" runat="server" Value='<%# Eval("VideoID") %>' /></td>
                            <td><asp:CheckBox ID="chkAnonymousLocationRestiction" runat="server" Checked='<%# Convert.ToBoolean(Eval("checkLocationRestiction")) %>' />
                                <asp:HyperLink ID="hypPriceList" runat="server" Text="Price List" Visible='<%# hfrestrictedType.Value == "device" && Convert.ToBoolean(Eval("checkLocationRestiction")) %>'
                                    NavigateUrl='<%# "ListBillingProfileByDeviceAndLocation.aspx?deviceTypeID=" + hfrestrictedFor.Value + "&locationID=" + Eval("RentalSiteLocationID") %>' /></td>
                            <td><asp:DropDownList ID="lstDeviceTrainingVideoAnonymous" runat="server" AppendDataBoundItems="true">
                                    <asp:ListItem Text="Select Video" Value="" />
                                </asp:DropDownList></td>
                        </tr>
                    </ItemTemplate>
                    <FooterTemplate>
                        </table>
                    </FooterTemplate>
                </asp:Repeater>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upManageLocationRestriction">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" OnClientClick="setAddedLocation();" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" />
    <script type="text/javascript">
        function RedirectURL(url) {
            window.location.href = url;
        }
        // The save reads the ticked rental sites from hfAddedLocation as a comma list of their IDs.
        function setAddedLocation() {
            var ids = [], rows = document.querySelectorAll('tr.restriction');
            for (var i = 0; i < rows.length; i++) {
                if (rows[i].querySelector('input[type=checkbox]').checked) {
                    ids.push(rows[i].querySelector('input[id*=hfRentalSiteLocationID]').value);
                }
            }
            document.getElementById('<%= hfAddedLocation.ClientID %>').value = ids.join(',');
        }
    </script>
</asp:Content>
