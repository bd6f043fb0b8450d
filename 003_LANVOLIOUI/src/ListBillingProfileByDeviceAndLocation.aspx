<%@ Page Title="Billing Profiles by Device and Location" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListBillingProfileByDeviceAndLocation.aspx.cs" Inherits="LANVOLIO.UI.ListBillingProfileByDeviceAndLocation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        // Called after the configuration is saved; the page has no client widgets to set up again.
        function reloadData() { }
    </script>
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <asp:HiddenField ID="hdnDeviceTypeID" runat="server" />
    <asp:HiddenField ID="hdnLocationID" runat="server" />
    <asp:HiddenField ID="hdnBillingProfilePriceDescriptionID" runat="server" />
    <h2>Settings</h2>
    <div id="divMsg2" runat="server" visible="false"><asp:Label ID="lblMsg2" runat="server" /></div>
    <table class="form">
        <tr>
            <td><asp:CheckBox ID="AllowCancellation" runat="server" Text="Allow cancellation" AutoPostBack="true" OnCheckedChanged="AllowCancellation_CheckedChanged" /></td>
            <td><asp:CheckBox ID="AllowSameDayCancellation" runat="server" Text="Allow same day cancellation" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="cbReturnTime" runat="server" Text="Return time" /></td>
            <td><asp:TextBox ID="txtReturnTime" runat="server" /></td>
        </tr>
        <tr>
            <td colspan="2"><asp:CheckBox ID="cbSameDayReservation" runat="server" Text="Same day reservation" /></td>
        </tr>
        <tr>
            <td colspan="2">
                <table class="grid">
                <tr><th>Day</th><th>Start Time</th><th>End Time</th></tr>
                <tr>
                    <td><asp:CheckBox ID="chkSunday" runat="server" Text="Sunday" /></td>
                    <td><asp:TextBox ID="txtSundayStartTime" runat="server" /></td>
                    <td><asp:TextBox ID="txtSundayEndTime" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="chkMonday" runat="server" Text="Monday" /></td>
                    <td><asp:TextBox ID="txtMondayStartTime" runat="server" /></td>
                    <td><asp:TextBox ID="txtMondayEndTime" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="chkTuesday" runat="server" Text="Tuesday" /></td>
                    <td><asp:TextBox ID="txtTuesdayStartTime" runat="server" /></td>
                    <td><asp:TextBox ID="txtTuesdayEndTime" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="chkWednesday" runat="server" Text="Wednesday" /></td>
                    <td><asp:TextBox ID="txtWednesdayStartTime" runat="server" /></td>
                    <td><asp:TextBox ID="txtWednesdayEndTime" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="chkThursday" runat="server" Text="Thursday" /></td>
                    <td><asp:TextBox ID="txtThursdayStartTime" runat="server" /></td>
                    <td><asp:TextBox ID="txtThursdayEndTime" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="chkFriday" runat="server" Text="Friday" /></td>
                    <td><asp:TextBox ID="txtFridayStartTime" runat="server" /></td>
                    <td><asp:TextBox ID="txtFridayEndTime" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:CheckBox ID="chkSaturday" runat="server" Text="Saturday" /></td>
                    <td><asp:TextBox ID="txtSaturdayStartTime" runat="server" /></td>
                    <td><asp:TextBox ID="txtSaturdayEndTime" runat="server" /></td>
                </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td colspan="2"><asp:Button ID="btnSaveConfigration" runat="server" Text="Save Configuration" OnClick="btnSaveConfigration_Click" CausesValidation="false" /></td>
        </tr>
    </table>
    <h2>Price Descriptions</h2>
    <table class="form">
        <tr>
            <td>Regular Price Description</td>
            <td><asp:Label ID="lblRegularPriceDescription" runat="server" />
                <asp:TextBox ID="txtRegularPriceDescription" runat="server" TextMode="MultiLine" Visible="false" />
                <asp:ImageButton ID="imgbtnEditRegularPriceDescription" runat="server" AlternateText="Edit" OnClick="imgbtnEditRegularPriceDescription_Click" CausesValidation="false" />
                <asp:ImageButton ID="imgbtnSaveRegularPriceDescription" runat="server" AlternateText="Save" Visible="false" OnClick="imgbtnSaveRegularPriceDescription_Click" CausesValidation="false" />
                <asp:ImageButton ID="imgbtnCancelRegularPriceDescription" runat="server" AlternateText="Cancel" Visible="false" OnClick="imgbtnCancelRegularPriceDescription_Click" CausesValidation="false" /></td>
        </tr>
        <tr>
            <td>Comp Price Description</td>
            <td><asp:Label ID="lblCompPriceDescription" runat="server" />
                <asp:TextBox ID="txtCompPriceDescription" runat="server" TextMode="MultiLine" Visible="false" />
                <asp:ImageButton ID="imgbtnEditCompPriceDescription" runat="server" AlternateText="Edit" OnClick="imgbtnEditCompPriceDescription_Click" CausesValidation="false" />
                <asp:ImageButton ID="imgbtnSaveCompPriceDescription" runat="server" AlternateText="Save" Visible="false" OnClick="imgbtnSaveCompPriceDescription_Click" CausesValidation="false" />
                <asp:ImageButton ID="imgbtnCancelCompPriceDescription" runat="server" AlternateText="Cancel" Visible="false" OnClick="imgbtnCancelCompPriceDescription_Click" CausesValidation="false" /></td>
        </tr>
    </table>
    <h2>Billing Profiles</h2>
    <table class="form">
        <tr>
            <td><asp:RadioButton ID="rdViewAllItems" runat="server" GroupName="View" Text="All" Checked="true" />
                <asp:RadioButton ID="rdViewEnable" runat="server" GroupName="View" Text="Enabled" />
                <asp:RadioButton ID="rdViewDisable" runat="server" GroupName="View" Text="Disabled" />
                <asp:RadioButton ID="rdViewBonusItems" runat="server" GroupName="View" Text="Bonus Day" /></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Search" OnClick="btnSubmit_Click" CausesValidation="false" /></td>
            <td><a href="BillingProfileDetailConfiguration.aspx?dID=<%= hdnDeviceTypeID.Value %>&amp;lID=<%= hdnLocationID.Value %>" onclick="window.open(this.href, 'BillingProfileDetailConfiguration'); return false;">Assign Billing Profiles</a>
                <a href="BillingProfileDetailSequence.aspx?dID=<%= hdnDeviceTypeID.Value %>&amp;lID=<%= hdnLocationID.Value %>" onclick="window.open(this.href, 'BillingProfileDetailSequence'); return false;">Manage Sequence</a>
                <asp:Button ID="btnRefreshBillingProfileDetailData" runat="server" Text="Refresh" OnClick="btnRefreshBillingProfileDetailData_Click" CausesValidation="false" style="display:none" />
                <asp:Button ID="btnDetailSequence" runat="server" Text="Refresh" OnClick="btnDetailSequence_Click" CausesValidation="false" style="display:none" /></td>
        </tr>
    </table>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:ListView ID="lvBilling" runat="server" DataSourceID="odsBilling" OnItemDataBound="lvBilling_ItemDataBound" OnPreRender="lvBilling_PreRender">
        <LayoutTemplate>
            <table class="grid">
                <tr>
                    <th><asp:LinkButton ID="lnkSortItemName" runat="server" Text="Item Name" CommandName="CUSTOMSORT" CommandArgument="ItemName" OnCommand="Custom_Command" /></th>
                    <th><asp:LinkButton ID="lnkSortDescription" runat="server" Text="Description" CommandName="CUSTOMSORT" CommandArgument="Description" OnCommand="Custom_Command" /></th>
                    <th>Type</th>
                    <th>Regular Price</th>
                    <th>Comp Price</th>
                    <th>Reward Points</th>
                    <th>Enabled</th>
                    <th>On Reservation Portal</th>
                    <th></th>
                </tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
            <div class="pager">
                <asp:DataPager ID="dpBilling" runat="server" PageSize="20">
                    <Fields><asp:NumericPagerField /></Fields>
                </asp:DataPager>
            </div>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td><%# Eval("ItemName") %></td>
                <td><%# Eval("Description") %></td>
                <td><%# Eval("BillingProfileType") %></td>
                <td><%# Eval("RegularPrice", "{0:0.00}") %></td>
                <td><%# Eval("CompPrice", "{0:0.00}") %></td>
                <td><%# Eval("RewardPoint", "{0:0.##}") %></td>
                <td><%# (bool?)Eval("IsEnable") == true ? "Yes" : "No" %></td>
                <td><%# (bool?)Eval("IsDispalyOnReservationPortal") == true ? "Yes" : "No" %></td>
                <td><asp:HyperLink ID="hypEdit" runat="server" Text="Edit" NavigateUrl='<%# "AddBillingProfileByDeviceTypeandDestinationLocation.aspx?id=" + Eval("BillingProfileDetailID") + encodedQueryStringData %>' />
                    <asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("BillingProfileDetailID") %>' OnCommand="Custom_Command" /></td>
            </tr>
        </ItemTemplate>
        <EmptyDataTemplate><p>No billing profiles assigned.</p></EmptyDataTemplate>
    </asp:ListView>
    <asp:ObjectDataSource ID="odsBilling" runat="server" TypeName="LANVOLIO.UI.ListBillingProfileByDeviceAndLocation" SelectMethod="GetBillingData" SelectCountMethod="GetTotalRowCount"
        EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsBilling_Selecting">
        <SelectParameters>
            <asp:Parameter Name="sortField" Type="String" />
            <asp:Parameter Name="sortDirection" Type="String" />
            <asp:Parameter Name="searchText" Type="String" DefaultValue="1" />
            <asp:Parameter Name="deviceTypeID" Type="Int32" />
            <asp:Parameter Name="locationID" Type="Int32" />
        </SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
