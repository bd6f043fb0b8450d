<%@ Page Title="Real Time Inventory" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="RealTimeInventory.aspx.cs" Inherits="LANVOLIO.UI.RealTimeInventory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script src="Scripts/autorefresh.js" type="text/javascript"></script>
    <script type="text/javascript">
        $(function () { AutoRefresh('RealTimeInventory.aspx', '<%= cbAutoRefresh.ClientID %>', '<%= txtAutoRefreshSeconds.ClientID %>', '<%= lblDashboardRefreshMsg.ClientID %>'); });
    </script>
    <asp:UpdatePanel ID="upManageLocationRestriction" runat="server">
        <ContentTemplate>
            <h1>Real Time Inventory</h1>
            <asp:HiddenField ID="hfRealTimeInventoryDetailURL" runat="server" />
            <p><asp:CheckBox ID="cbAutoRefresh" runat="server" Text="Auto refresh every" />
                <asp:HiddenField ID="hdfAutoRefreshSeconds" runat="server" />
                <asp:TextBox ID="txtAutoRefreshSeconds" runat="server" Columns="4" /> seconds
                <ajaxToolkit:FilteredTextBoxExtender ID="ftbeAutoRefreshSeconds" runat="server" TargetControlID="txtAutoRefreshSeconds" FilterType="Numbers" />
                <asp:Label ID="lblDashboardRefreshMsg" runat="server" /></p>
            <table class="form">
                <tr>
                    <td>Parent Location</td>
                    <td><asp:DropDownList ID="ddlParentLocation" runat="server" /></td>
                    <td>Device Type</td>
                    <td><asp:DropDownList ID="ddlDeviceType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDeviceType_SelectedIndexChanged" /></td>
                    <td>Device Style</td>
                    <td><asp:DropDownList ID="ddlDeviceStyle" runat="server" /></td>
                </tr>
                <tr>
                    <td>Arrival</td>
                    <td><asp:TextBox ID="txtArrivalDate" runat="server" Columns="10" />
                        <asp:TextBox ID="txtArrivalTime" runat="server" Columns="8" />
                        <img id="imgArrivalTimePickerEdit" runat="server" alt="" /></td>
                    <td>Departure</td>
                    <td><asp:TextBox ID="txtDepartureDate" runat="server" Columns="10" />
                        <asp:TextBox ID="txtDepartureTime" runat="server" Columns="8" />
                        <img id="img1" runat="server" alt="" /></td>
                    <td></td>
                    <td><asp:Button ID="btnSubmit" runat="server" Text="Show" OnClick="btnSubmit_Click" /></td>
                </tr>
            </table>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <table class="grid">
                <tr><th>Parent Location</th><th>Total Equipment</th><th>Rented</th><th>Reserved</th><th>Inactive</th><th>Available</th></tr>
                <asp:Repeater ID="rptDevicePerParentLocation" runat="server" OnItemDataBound="rptDevicePerParentLocation_ItemDataBound">
                    <ItemTemplate>
                        <tr>
                            <td><asp:Literal ID="ltrParentLocationID" runat="server" Visible="false" Text='<%# Eval("ParentLocationID") %>' /><%# Eval("ParentLocationName") %></td>
                            <td><a href="<%: hfRealTimeInventoryDetailURL.Value %>&amp;parentLocationID=<%# Eval("ParentLocationID") %>&amp;filterType=Total"><%# Eval("TotalEquipment") %></a></td>
                            <td><a href="<%: hfRealTimeInventoryDetailURL.Value %>&amp;parentLocationID=<%# Eval("ParentLocationID") %>&amp;filterType=Rented"><%# Eval("Rented") %></a></td>
                            <td><a href="<%: hfRealTimeInventoryDetailURL.Value %>&amp;parentLocationID=<%# Eval("ParentLocationID") %>&amp;filterType=Reserved"><%# Eval("Reserved") %></a></td>
                            <td><a href="<%: hfRealTimeInventoryDetailURL.Value %>&amp;parentLocationID=<%# Eval("ParentLocationID") %>&amp;filterType=InActive"><%# Eval("InActive") %></a></td>
                            <td><a href="<%: hfRealTimeInventoryDetailURL.Value %>&amp;parentLocationID=<%# Eval("ParentLocationID") %>&amp;filterType=Available"><%# Eval("Available") %></a></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
                <tr>
                    <th>Total</th>
                    <td><asp:TextBox ID="txtTotalEqupment" runat="server" ReadOnly="true" Columns="5" /></td>
                    <td><asp:TextBox ID="txtTotalIssued" runat="server" ReadOnly="true" Columns="5" /></td>
                    <td><asp:TextBox ID="txtTotalReserved" runat="server" ReadOnly="true" Columns="5" /></td>
                    <td><asp:TextBox ID="txtTotalInactive" runat="server" ReadOnly="true" Columns="5" /></td>
                    <td><asp:TextBox ID="txtTotalAvailable" runat="server" ReadOnly="true" Columns="5" /></td>
                </tr>
            </table>
            <div id="divRecordNotFound" runat="server">No inventory found.</div>
            <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upManageLocationRestriction">
                <ProgressTemplate>Please wait...</ProgressTemplate>
            </asp:UpdateProgress>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
