<%@ Page Title="Dashboard" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="LANVOLIO.UI.Default" %>
<%@ Register Src="~/UserControls/TopControl.ascx" TagPrefix="uc" TagName="TopControl" %>
<%@ Register Src="~/UserControls/MenuControl.ascx" TagPrefix="uc" TagName="MenuControl" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContentWide" runat="server">
    <script type="text/javascript">
        function ShowOrderCount(totalOrder, companyOrder, cashOrder, bonusOrder, serviceRecoveryOrder, creditCardOrder, mmsPortalOrder, cashPortalOrder,
                                compPortalOrder, cancelledOrder, bonusAndCreditCardOrder, declinedOrder, heldOrder, extraOrder, hdsEqType, stdsEqType) {
            window.open('ShowOrderCount.aspx?TotalOrder=' + totalOrder + '&CompanyOrder=' + companyOrder + '&CashOrder=' + cashOrder + '&BonusOrder=' + bonusOrder
                + '&ServiceRecoveryOrder=' + serviceRecoveryOrder + '&CreditCardOrder=' + creditCardOrder + '&MMSPortalOrder=' + mmsPortalOrder
                + '&CashPortalOrder=' + cashPortalOrder + '&CompPortalOrder=' + compPortalOrder + '&CancelledOrder=' + cancelledOrder
                + '&BonusAndCreditCardOrder=' + bonusAndCreditCardOrder + '&DeclinedOrder=' + declinedOrder + '&HeldOrder=' + heldOrder
                + '&ExtraOrder=' + extraOrder + '&HDSEqType=' + hdsEqType + '&STDSEqType=' + stdsEqType, 'ShowOrderCount', 'width=420,height=560');
        }
        // Opens the GPS tracking site for the device, with a GUID from the page method GenerateGuidForGPSTracking.
        function locateDevice(shadowPinDeviceUniqueID, deviceInventoryID) {
            var request = new XMLHttpRequest();
            request.open('POST', 'Default.aspx/GenerateGuidForGPSTracking', false);
            request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            request.send(JSON.stringify({ deviceInventoryID: deviceInventoryID }));
            window.open(document.getElementById('<%= hdnGPSTrackLink.ClientID %>').value + encodeURIComponent(shadowPinDeviceUniqueID)
                + '&guid=' + JSON.parse(request.responseText).d);
        }
        function EmvIDChange(buttonID) { document.getElementById(buttonID).click(); }
        $(function () { AutoRefresh('Default.aspx', '<%= cbAutoRefresh.ClientID %>', '<%= txtAutoRefreshSeconds.ClientID %>', '<%= lblDashboardRefreshMsg.ClientID %>'); });
    </script>
    <script src="Scripts/autorefresh.js" type="text/javascript"></script>
    <asp:Button ID="btnDownloadIndexCardHidden" runat="server" CssClass="btnDownloadIndexCardHidden" style="display: none" OnClick="btnDownloadIndexCard_Click" CausesValidation="false" />
    <asp:Button ID="btnExportToPDFHidden" runat="server" CssClass="btnExportToPDFHidden" style="display: none" OnClick="btnExportToPDF_Click" CausesValidation="false" />
    <uc:TopControl ID="ucTopControl" runat="server" />
    <uc:MenuControl ID="ucMenuControl" runat="server" />
    <asp:UpdatePanel ID="upMainPanel" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="hdnUserGPSTrackingRight" runat="server" />
            <asp:HiddenField ID="hdnDuplicateEmv" runat="server" />
            <asp:HiddenField ID="hdnGPSTrackLink" runat="server" />
            <h1>Dashboard</h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <div>
                <asp:CheckBox ID="cbAutoRefresh" runat="server" Text="Auto refresh every" />
                <asp:HiddenField ID="hdfAutoRefreshSeconds" runat="server" />
                <asp:HiddenField ID="hdfSearchType" runat="server" />
                <asp:TextBox ID="txtAutoRefreshSeconds" runat="server" Columns="4" /> seconds
                <ajaxToolkit:FilteredTextBoxExtender ID="ftbeAutoRefreshSeconds" runat="server" TargetControlID="txtAutoRefreshSeconds" FilterType="Numbers" />
                <asp:Label ID="lblDashboardRefreshMsg" runat="server" />
            </div>
            <div>
                <asp:Button ID="btnOrderCount" runat="server" Text="Order Count" CausesValidation="false" />
                <asp:Button ID="btnExportToPDF" runat="server" Text="Export to PDF" OnClick="btnExportToPDF_Click" CausesValidation="false" />
                <asp:Button ID="btnDownloadIndexCard" runat="server" Text="Download Index Cards" OnClick="btnDownloadIndexCard_Click" CausesValidation="false" />
                <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
            </div>
            <asp:ListView ID="lvOrderItem" runat="server" OnItemDataBound="lvOrderItem_ItemDataBound" OnItemCommand="lvOrderItem_ItemCommand" OnPreRender="lvOrderItem_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th>Index</th>
                            <th>Edit</th>
                            <th>Order</th>
                            <th><asp:LinkButton ID="lnkbtnSingOnFile" runat="server" Text="Sign on File" CommandName="CustomSort" CommandArgument="SignOnFile" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkbtnOperatorName" runat="server" Text="Operator" CommandName="CustomSort" CommandArgument="OperatorName" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkbtnStyle" runat="server" Text="Style" CommandName="CustomSort" CommandArgument="StyleName" CausesValidation="false" /></th>
                            <th>EMV ID</th>
                            <th>Accessory</th>
                            <th>Issued</th>
                            <th>Returned</th>
                            <th><asp:LinkButton ID="lnkbtnArrivalDate" runat="server" Text="Arrival" CommandName="CustomSort" CommandArgument="ArrivalDate" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkbtnDepartureDate" runat="server" Text="Departure" CommandName="CustomSort" CommandArgument="DepartureDate" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkbtnPaymentMethodName" runat="server" Text="Payment" CommandName="CustomSort" CommandArgument="PaymentMethodName" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkbtnLocation" runat="server" Text="Location" CommandName="CustomSort" CommandArgument="LocationName" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkbtnCustomerPickupLocationName" runat="server" Text="Pick-up Location" CommandName="CustomSort" CommandArgument="CustomerPickupLocationName" CausesValidation="false" /></th>
                            <th>Note</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr id="trRowItem" runat="server">
                        <td><asp:CheckBox ID="cbIndex" runat="server" /></td>
                        <td><asp:ImageButton ID="imgbtnEdit" runat="server" AlternateText="Edit" CommandName="CustomEdit" CausesValidation="false" />
                            <asp:ImageButton ID="imgbtnCancelEdit" runat="server" AlternateText="Cancel" CommandName="CustomCancel" Visible="false" CausesValidation="false" /></td>
                        <td><asp:HyperLink ID="hlOrderDetail" runat="server" />
                            <asp:Image ID="ExtendOrderStatusImage" runat="server" AlternateText="Extension requested" Visible="false" />
                            <asp:HyperLink ID="ShowDeviceReturnImage" runat="server" Text="Return photo" Target="_blank" Visible="false"
                                NavigateUrl='<%# "ShowReturnRentalDeviceImage.aspx?OrderId=" + Eval("OrderID") %>' />
                            <asp:Literal ID="ltrOrderItemID" runat="server" Text='<%# Eval("OrderItemID") %>' Visible="false" />
                            <asp:HiddenField ID="isimageuploaded" runat="server" Value='<%# Eval("ReturnedImage") %>' /></td>
                        <td><asp:Literal ID="ltrSignOnFile" runat="server" Text='<%# Eval("SignOnFile") %>' /></td>
                        <td><asp:Literal ID="ltrOperatorName" runat="server" Text='<%# Eval("OperatorOccupantName") %>' /></td>
                        <td><asp:Literal ID="ltrStyleName" runat="server" Text='<%# Eval("StyleName") %>' />
                            <asp:Literal ID="ltrStyleId" runat="server" Text='<%# Eval("StyleID") %>' Visible="false" />
                            <span id="spanddlDeviceStyle" runat="server" visible="false"></span></td>
                        <td><asp:Literal ID="ltrEmvID" runat="server" Text='<%# Eval("EmvID") %>' />
                            <a id="lnkEmvID" runat="server" href="javascript:void(0);" visible="false"><%# Eval("EmvID") %></a>
                            <span id="spanddlEmvID" runat="server" visible="false"><asp:DropDownList ID="ddlEmvID" runat="server" />
                                <asp:Button ID="btnEmvIDChange" runat="server" CommandName="EmvIDChange" style="display: none" CausesValidation="false" /></span>
                            <asp:Literal ID="ltrDeviceInventoryID" runat="server" Text='<%# Eval("DeviceInventoryID") %>' Visible="false" />
                            <asp:Literal ID="ltrDeviceTypeID" runat="server" Text='<%# Eval("DeviceTypeID") %>' Visible="false" />
                            <asp:Literal ID="ltrIsGPSEnable" runat="server" Text='<%# Eval("IsGPSEnable") %>' Visible="false" />
                            <asp:Literal ID="ltrShadowPinDeviceUniqueID" runat="server" Text='<%# Eval("ShadowPinDeviceUniqueID") %>' Visible="false" /></td>
                        <td><asp:Literal ID="ltrAccessoryName" runat="server" Text='<%# Eval("AccessoryInventoryName") %>' />
                            <span id="spanddlAccessory" runat="server" visible="false"><asp:DropDownList ID="ddlAccessory" runat="server" Enabled="false" /></span>
                            <asp:Literal ID="ltrAccessoryTypeID" runat="server" Text='<%# Eval("AccessoryTypeID") %>' Visible="false" />
                            <asp:Literal ID="ltrAccessoryInventoryID" runat="server" Text='<%# Eval("AccessoryInventoryID") %>' Visible="false" /></td>
                        <td><asp:Literal ID="ltrIssued" runat="server" />
                            <asp:Literal ID="ltrIssuedData" runat="server" Text='<%# Eval("Issued") %>' Visible="false" />
                            <span id="spanddlIssued" runat="server" visible="false"><asp:DropDownList ID="ddlIssued" runat="server">
                                <asp:ListItem Text="No" Value="False" /><asp:ListItem Text="Yes" Value="True" /></asp:DropDownList></span></td>
                        <td><asp:Literal ID="ltrReturned" runat="server" />
                            <asp:Literal ID="ltrReturnedData" runat="server" Text='<%# Eval("Returned") %>' Visible="false" />
                            <span id="spanddlReturned" runat="server" visible="false"><asp:DropDownList ID="ddlReturned" runat="server">
                                <asp:ListItem Text="No" Value="False" /><asp:ListItem Text="Yes" Value="True" /></asp:DropDownList></span></td>
                        <td><asp:Literal ID="ltrArrivalDate" runat="server" /><asp:TextBox ID="txtArrivalDate" runat="server" Columns="10" Visible="false" />
                            <asp:Literal ID="ltrArrivalTime" runat="server" /><asp:TextBox ID="txtArrivalTime" runat="server" Columns="8" Visible="false" />
                            <asp:Image ID="imgArrivalTimePicker" runat="server" AlternateText="hh:mm am" Visible="false" /></td>
                        <td><asp:Literal ID="ltrDepartureDate" runat="server" /><asp:TextBox ID="txtDepartureDate" runat="server" Columns="10" Visible="false" />
                            <asp:Literal ID="ltrDepartureTime" runat="server" /><asp:TextBox ID="txtDepartureTime" runat="server" Columns="8" Visible="false" />
                            <asp:Image ID="imgDepartureTimePicker" runat="server" AlternateText="hh:mm am" Visible="false" /></td>
                        <td id="tdPaymentMethod" runat="server"><asp:Literal ID="ltrPaymentMethodName" runat="server" Text='<%# Eval("PaymentMethodName") %>' /></td>
                        <td><asp:Literal ID="ltrLocationName" runat="server" Text='<%# Eval("LocationName") %>' />
                            <asp:Label ID="lblLocationID" runat="server" Text='<%# Eval("LocationID") %>' Visible="false" />
                            <span id="spanddlLocation" runat="server" visible="false"><asp:DropDownList ID="ddlLocation" runat="server" AutoPostBack="true"
                                OnSelectedIndexChanged="LocationDropdown_SelectedIndexChanged" /></span></td>
                        <td><asp:Literal ID="ltrCustomerPickupLocationName" runat="server" /></td>
                        <td><asp:Literal ID="ltrNote" runat="server" Text='<%# Eval("Note") %>' /><asp:TextBox ID="txtNote" runat="server" TextMode="MultiLine" Visible="false" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No order items found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <h2>Orders</h2>
            <table class="form">
                <tr>
                    <td><input type="checkbox" id="chkIncludeCompleted" runat="server" /> Include completed</td>
                    <td><asp:RadioButton ID="rdlTodayOrder" runat="server" GroupName="OrderDate" Text="Today" Checked="true" />
                        <asp:RadioButton ID="rdlTomorrowOrder" runat="server" GroupName="OrderDate" Text="Tomorrow" />
                        <asp:RadioButton ID="rdlDateRange" runat="server" GroupName="OrderDate" Text="From" />
                        <asp:TextBox ID="txtFromDate" runat="server" Columns="10" /> to <asp:TextBox ID="txtToDate" runat="server" Columns="10" /></td>
                </tr>
                <tr>
                    <td><input type="checkbox" id="chkSearchBylocation" runat="server" /> By location</td>
                    <td><asp:DropDownList ID="ddlLocation" runat="server" />
                        <asp:CheckBox ID="chkReturn" runat="server" Text="Returns" />
                        <asp:CheckBox ID="chkPickup" runat="server" Text="Pick-ups" />
                        <asp:Button ID="btnSubmit" runat="server" Text="Search" OnClick="btnSubmit_Click" CausesValidation="false" /></td>
                </tr>
            </table>
            <h2>Active Orders</h2>
            <table class="form">
                <tr>
                    <td><asp:DropDownList ID="ddlDeviceEquipment" runat="server" />
                        <asp:DropDownList ID="ddlLocationForActiveOrder" runat="server" />
                        <asp:Button ID="btnAllActiveOrder" runat="server" Text="All Active Orders" OnClick="btnAllActiveOrder_Click" CausesValidation="false" /></td>
                </tr>
            </table>
            <h2>Open Orders</h2>
            <table class="form">
                <tr>
                    <td><asp:RadioButton ID="rdlTodayOpenOrder" runat="server" GroupName="OpenOrderDate" Text="Today" Checked="true" />
                        <asp:RadioButton ID="rdlTomorrowOpenOrder" runat="server" GroupName="OpenOrderDate" Text="Tomorrow" />
                        <asp:RadioButton ID="rdlDateOpenOrder" runat="server" GroupName="OpenOrderDate" Text="From" />
                        <asp:TextBox ID="txtOpenOrderFromDate" runat="server" Columns="10" /> to <asp:TextBox ID="txtOpenOrderToDate" runat="server" Columns="10" />
                        <asp:Button ID="btnOpenOrderSubmit" runat="server" Text="Open Orders" OnClick="btnOpenOrderSubmit_OnClick" CausesValidation="false" /></td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upMainPanel">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
