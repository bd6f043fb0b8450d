<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MenuControl.ascx.cs" Inherits="LANVOLIO.UI.UserControls.MenuControl" %>
<div id="parentmainNavigation" runat="server" class="navigation">
    <ul id="mainNavigation" runat="server" class="menu">
        <li id="liCustomer" runat="server" visible="false"><a href="ListCustomer.aspx">Payors</a>
            <ul>
                <li><a href="ListCustomer.aspx">Payors</a></li>
                <li><a href="AddQuickCustomer.aspx">Quick Add Payor</a></li>
            </ul>
        </li>
        <li id="liAccount" runat="server" visible="false"><a href="ListAccount.aspx">Accounts</a>
            <ul>
                <li><a href="ListAccount.aspx">Company Accounts</a></li>
                <li><a href="ListCompors.aspx">Compors</a></li>
            </ul>
        </li>
        <li id="liInventory" runat="server" visible="false"><a href="ListInventory.aspx">Inventory</a>
            <ul>
                <li><a href="ListInventory.aspx">Inventory</a></li>
                <li><a href="RealTimeInventory.aspx">Real Time Inventory</a></li>
            </ul>
            <ul id="ulDeviceAndAccessory" runat="server" visible="false">
                <li><a href="ListDeviceType.aspx">Device Types</a></li>
                <li><a href="ListAccessoryType.aspx">Accessory Types</a></li>
            </ul>
        </li>
        <li id="liMaintenance" runat="server" visible="false"><a href="ListMaintenance.aspx">Maintenance</a>
            <ul>
                <li id="liMaintenanceForm" runat="server" visible="false"><a href="ListMaintenance.aspx">Maintenance Logs</a></li>
                <li id="liTemplate" runat="server" visible="false"><a href="ListMaintenanceTemplate.aspx">Maintenance Templates</a></li>
            </ul>
        </li>
        <li id="liOrder" runat="server" visible="false"><a href="Default.aspx">Orders</a>
            <ul>
                <li><a href="Default.aspx">Dashboard</a></li>
                <li><a href="AddCustomerOrder.aspx">Add Customer Order</a></li>
                <li><a href="ListPayorBilling.aspx">Payor Billing</a></li>
                <li><a href="ListReceiptPrinting.aspx">Receipt Printing</a></li>
            </ul>
        </li>
        <li id="liUser" runat="server" visible="false"><a href="ListUser.aspx">Users</a>
            <ul id="ulReceiptTemplate" runat="server">
                <li><a href="ListUser.aspx">Users</a></li>
                <li><a href="DefaultReceiptTemplate.aspx">Receipt Templates</a></li>
                <li><a href="OrderNotificationConfiguration.aspx">Order Notifications</a></li>
            </ul>
        </li>
        <li id="liLocation" runat="server" visible="false"><a href="ListLocation.aspx">Locations</a>
            <ul>
                <li><a href="ListLocation.aspx">Destinations</a></li>
                <li><a href="LocationConfigurations.aspx">Location Configurations</a></li>
                <li><a href="ListLocationCategory.aspx">Location Categories</a></li>
                <li><a href="ListCustomerPickupLocation.aspx">Pick-up Locations</a></li>
                <li><a href="ListPickupInstruction.aspx">Pick-up Instructions</a></li>
            </ul>
        </li>
        <li id="liPromotion" runat="server" visible="false"><a href="ListPromotions.aspx">Promotions</a></li>
        <li id="liBilling" runat="server" visible="false"><a href="ListBillingProfile.aspx">Billing Profiles</a>
            <ul>
                <li><a href="ListBillingProfile.aspx">Billing Profiles</a></li>
                <li><a href="BillingProfileSequence.aspx">Billing Profile Sequence</a></li>
            </ul>
        </li>
        <li id="liReport" runat="server" visible="false"><a href="ReportArrivalList.aspx">Reports</a>
            <ul>
                <li><a href="ReportArrivalList.aspx">Arrival List</a></li>
                <li><a href="ReportCustomerList.aspx">Customer List</a></li>
                <li><a href="ReportCustomerReceiptHistory.aspx">Customer Receipt History</a></li>
                <li><a href="ReportSalesHistory.aspx">Sales History</a></li>
                <li><a href="ReportSalesTax.aspx">Sales Tax</a></li>
                <li><a href="ReportCompanySalesTax.aspx">Company Sales Tax</a></li>
                <li><a href="ReportOperatorInventory.aspx">Operator Inventory</a></li>
            </ul>
        </li>
        <li id="liQBLog" runat="server" visible="false"><a href="ListQBLog.aspx">QuickBooks Log</a></li>
        <li id="liVideo" runat="server" visible="false"><a href="DeviceTrainingVideo.aspx">Training Videos</a></li>
        <li id="liLANVOLIOSetting" runat="server" visible="false"><a href="LANVOLIOSetting.aspx">Settings</a></li>
        <li id="liProfile" runat="server" visible="false"><a href="MyProfile.aspx">My Profile</a>
            <ul>
                <li><a href="MyProfile.aspx">My Profile</a></li>
                <li><a href="ChangePassword.aspx">Change Password</a></li>
                <li><a href="SetSecurityQuestion.aspx">Security Question</a></li>
            </ul>
        </li>
    </ul>
</div>
