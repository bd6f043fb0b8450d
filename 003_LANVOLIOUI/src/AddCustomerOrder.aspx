<%@ Page Title="Add Cash Order" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddCustomerOrder.aspx.cs" Inherits="LANVOLIO.UI.AddCustomerOrder" %>
<%@ Register TagPrefix="lv" Namespace="LANVOLIO.UI.Helper" Assembly="LANVOLIO.UI" %>
<%@ Register Src="~/UserControls/TopControl.ascx" TagPrefix="uc1" TagName="TopControl" %>
<%@ Register Src="~/UserControls/MenuControl.ascx" TagPrefix="uc1" TagName="MenuControl" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContentWide" runat="server">
    <script src="Scripts/fields.js" type="text/javascript"></script>
    <script type="text/javascript">
        function RedirectURL(url) { window.location.href = url; }
    </script>
    <uc1:TopControl ID="ucTopControl" runat="server" />
    <uc1:MenuControl ID="ucMenuControl" runat="server" />
    <script src="Scripts/suggest.js" type="text/javascript"></script>
    <script type="text/javascript">
        // Search opens SearchCustomer with the payor text, once it has two characters; Clear empties it.
        function SearchCustomer() {
            if (!Page_ClientValidate('SearchCustomer')) return false;
            window.open('SearchCustomer.aspx?stext=' + encodeURIComponent(document.getElementById('<%= txtSearchText.ClientID %>').value), 'SearchCustomer', 'width=900,height=600,scrollbars=yes');
            return false;
        }
        function ClearSearch() {
            document.getElementById('<%= txtSearchText.ClientID %>').value = '';
            return false;
        }
        // The popups hand back the payor (SearchCustomer, AddNewCustomer, AddQuickCustomerPop), operator (AddOperator)
        // or occupant (AddNewOccupant) they chose or saved: its ID goes where the code-behind reads it, and the refresh
        // button posts back.
        function SetCustomer(id) {
            document.getElementById('<%= hdfCustomerID.ClientID %>').value = id;
            document.getElementById('<%= btnRefreshCustomer.ClientID %>').click();
        }
        function SetOperator(id) {
            $('[id*=txtNewOperatorIDInsert], [id*=txtNewOperatorIDEdit]').val(id);
            $('[id*=btnRefreshOperatorDataInsert], [id*=btnRefreshOperatorDataEdit]')[0].click();
        }
        function SetOccupant(id) {
            $('[id*=txtNewOccupantIDInsert], [id*=txtNewOccupantIDEdit]').val(id);
            $('[id*=btnRefreshOperatorDataInsert], [id*=btnRefreshOperatorDataEdit]')[0].click();
        }
        // Add Operator and Add Occupant open as popups, so that they have this page as their opener.
        $(document).on('click', '[id*=hypAddNewOperatorInsert], [id*=hypAddNewOperatorEdit], [id*=hypAddNewOccupantInsert], [id*=hypAddNewOccupantEdit]', function () {
            window.open(this.href, 'AddOperatorOccupant', 'width=900,height=600,scrollbars=yes');
            return false;
        });
    </script>
    <asp:UpdatePanel ID="upMainPanel" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="hdnIsNewRecord" runat="server" />
            <asp:HiddenField ID="hdnInCompleteOrder" runat="server" Value="0" />
            <asp:HiddenField ID="hdnCCPaymentFailed" runat="server" Value="0" />
            <asp:HiddenField ID="hdnCustomerRewardTurn" runat="server" Value="False" />
            <asp:HiddenField ID="hdfCustomerID" runat="server" Value="0" />
            <asp:TextBox ID="IsOrderExtension" runat="server" Text="no" style="display:none" />
            <asp:Button ID="btnRefreshCustomer" runat="server" Text="Refresh Payor" OnClick="btnRefreshCustomer_Click" CausesValidation="false" style="display:none" />
            <h1><asp:Literal ID="ltrHeader" runat="server" Text="Add Cash Order" /></h1>
            <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
            <div id="customerdivMsg" runat="server" visible="false"><asp:Label ID="customerlblMsg" runat="server" /></div>
            <div id="operatordivMsg" runat="server" visible="false"><asp:Label ID="operatorlblMsg" runat="server" /></div>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>

            <div id="divSearchCustomer" runat="server">
                <asp:Panel ID="pnlSearch" runat="server" DefaultButton="btnSearchCustomer">
                    Payor
                    <asp:TextBox ID="txtSearchText" runat="server" list="payorNames" oninput="Suggest(this, 'AddCustomerOrder.aspx/BindAutoComplete')" /><datalist id="payorNames"></datalist>
                    <asp:CustomValidator ID="custtxtSearchText" runat="server" ControlToValidate="txtSearchText" ClientValidationFunction="ValidateSearchText" ErrorMessage="Please enter at least two characters." Display="None" ValidationGroup="SearchCustomer" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="valtxtSearchText" runat="server" TargetControlID="custtxtSearchText" />
                    <asp:Button ID="btnSearchCustomer" runat="server" Text="Search" ValidationGroup="SearchCustomer" OnClientClick="return SearchCustomer();" />
                    <asp:Button ID="btnClear" runat="server" Text="Clear" CausesValidation="false" OnClientClick="return ClearSearch();" />
                </asp:Panel>
            </div>

            <div id="divAddInformation" runat="server" visible="false">
                <asp:HiddenField ID="hdfFirstName" runat="server" />
                <asp:HiddenField ID="hdfMiddleName" runat="server" />
                <asp:HiddenField ID="hdfLastName" runat="server" />
                <asp:HiddenField ID="hdfEmailAddress" runat="server" />
                <asp:HiddenField ID="hdfAddress1" runat="server" />
                <asp:HiddenField ID="hdfAddress2" runat="server" />
                <asp:HiddenField ID="hdfCity" runat="server" />
                <asp:HiddenField ID="hdfState" runat="server" />
                <asp:HiddenField ID="hfOtherState" runat="server" />
                <asp:HiddenField ID="hfOtherCountry" runat="server" />
                <asp:HiddenField ID="hfCountry" runat="server" />
                <asp:HiddenField ID="hdfZip" runat="server" />
                <table class="form">
                    <tr>
                        <td><b>Billing Information</b><br /><asp:Literal ID="ltrBillingInformation" runat="server" /></td>
                        <td><b>Shipping Information</b><br /><asp:Literal ID="ltrShippingInformation" runat="server" /></td>
                        <td><b>Rewards Points</b><br /><asp:Literal ID="ltrCustomerRewardsPoint" runat="server" />
                            <br />Available: <asp:Literal ID="ltrActualCustomerRewardsPoint" runat="server" /></td>
                        <td><b>Used Cards</b>
                            <asp:Repeater ID="rptUsedCardInformation" runat="server">
                                <ItemTemplate>
                                    <div><%# Eval("CardTypeName") %> ****<%# Eval("CardLastFourDigit") %> (<%# Eval("CardExpDate", "{0:MMM/yyyy}") %>)</div>
                                </ItemTemplate>
                            </asp:Repeater>
                            <table>
                                <tr id="trCardNoInformation" runat="server" visible="false"><td id="tdCardNoInformation" runat="server"></td></tr>
                            </table>
                        </td>
                    </tr>
                </table>
            </div>

            <div id="divOrderDetail" runat="server" visible="false">
                <div id="divEditInformation" runat="server" visible="false">
                    <table class="form">
                        <tr>
                            <td><b>Payor</b><br /><asp:Literal ID="ltrPayorInformation" runat="server" /></td>
                            <td><b>Shipping Address</b><br /><asp:Literal ID="ltrPayorShippingAddress" runat="server" /></td>
                            <td><asp:Literal ID="ltrOrderDetail" runat="server" /></td>
                            <td><b>Rewards Points</b><br /><asp:Literal ID="ltrCustomerRewardsPoint1" runat="server" /></td>
                        </tr>
                    </table>
                </div>

                <table class="form">
                    <tr>
                        <td>Destination</td>
                        <td><asp:DropDownList ID="ddlPickUpLocation" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPickUpLocation_SelectedIndexChanged" />
                            <asp:HiddenField ID="hdfTaxRate" runat="server" Value="0" />
                            <asp:HiddenField ID="hdfIsAcceptBonusDay" runat="server" Value="False" />
                            <asp:RequiredFieldValidator ID="regddlPickUpLocation" runat="server" ControlToValidate="ddlPickUpLocation" InitialValue="0" ErrorMessage="Please select destination." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="valCallPickUpLocation" runat="server" TargetControlID="regddlPickUpLocation" /></td>
                        <td><asp:Button ID="btnRateInformation" runat="server" Text="Rate Information" CausesValidation="false" OnClientClick="window.open('RateInformation.aspx'); return false;" />
                            <asp:Button ID="btnPromoInformation" runat="server" Text="Promo Information" CausesValidation="false" OnClientClick="window.open('PromoInformation.aspx'); return false;" /></td>
                    </tr>
                </table>

                <div id="dvAssociatedCompanyDataByOperator" runat="server" visible="false">
                    <div id="dvrptOperatorWidth" runat="server">
                        <asp:Repeater ID="rptOperator" runat="server" OnItemDataBound="rptOperator_ItemDataBound">
                            <ItemTemplate>
                                <div>
                                    <b><%# Eval("OperatorName") %></b>
                                    <asp:Repeater ID="rptOperatorAssociatedCompany" runat="server">
                                        <ItemTemplate>
                                            <div><%# Eval("AssociatedCompany") %> <%# Eval("SignDate") %> <%# Eval("DeviceTypeShortNamesList") %></div>
                                        </ItemTemplate>
                                    </asp:Repeater>
                                </div>
                            </ItemTemplate>
                        </asp:Repeater>
                    </div>
                </div>

                <lv:InsertItemListView ID="lvEquipmentOrder" runat="server" OnItemDataBound="lvEquipmentOrder_ItemDataBound" OnItemInserting="lvEquipmentOrder_ItemInserting"
                    OnItemCreated="lvEquipmentOrder_ItemCreated" OnItemEditing="lvEquipmentOrder_ItemEditing" OnItemUpdating="lvEquipmentOrder_ItemUpdating"
                    OnItemDeleting="lvEquipmentOrder_ItemDeleting" OnItemCanceling="lvEquipmentOrder_ItemCanceling" OnPreRender="lvEquipmentOrder_PreRender">
                    <LayoutTemplate>
                        <table class="grid">
                            <tr>
                                <th>Rate</th><th>Equip / Accessory / Style</th><th>Operator</th><th>Sign On File</th><th>Occupant</th><th>Rider Rewards</th>
                                <th>Arrival</th><th>Departure</th><th>Price</th><th>Promo</th><th>Ext Price</th><th>Payment</th><th>Pick-up Location</th><th>Notes</th><th></th>
                            </tr>
                            <tr id="itemPlaceholder" runat="server" />
                        </table>
                    </LayoutTemplate>
                    <ItemTemplate>
                        <tr>
                            <td><asp:Label ID="lblCustomerOrderRandomID" runat="server" Text='<%# Eval("CustomerOrderRandomID") %>' Visible="false" />
                                <%# Eval("OrderIdWithExtension") %> <%# Eval("BillingProfileName") %></td>
                            <td><%# Eval("DeviceTypeName") %><br /><asp:Literal ID="ltrAccessoryTypeName" runat="server" /><br /><%# Eval("StyleName") %></td>
                            <td><asp:Label ID="lblOperatorID" runat="server" Visible="false" /><asp:Literal ID="ltrOperatorName" runat="server" />
                                <a id="lnkOperatorNote" runat="server" target="_blank">Note</a></td>
                            <td><asp:Literal ID="ltrIsSignOnFile" runat="server" /></td>
                            <td><asp:Label ID="lblOccupantID" runat="server" Visible="false" /><asp:Literal ID="ltrOccupantName" runat="server" /></td>
                            <td><%# Eval("RiderRewardPoint") %></td>
                            <td><asp:Literal ID="ltrArrivalDate" runat="server" /> <asp:Literal ID="ltrArrivalTime" runat="server" /></td>
                            <td><asp:Literal ID="ltrDepartureDate" runat="server" /> <asp:Literal ID="ltrDepartureTime" runat="server" /></td>
                            <td><asp:Literal ID="ltrPrice" runat="server" /></td>
                            <td><asp:Literal ID="ltrPromotionName" runat="server" /> <asp:Literal ID="ltrPromotionFigure" runat="server" /></td>
                            <td><asp:Literal ID="ltrExtPrice" runat="server" /></td>
                            <td><%# Eval("PaymentMethodName") %></td>
                            <td><%# Eval("PickupLocationName") %> <%# Eval("ShippingAddressLine1") %> <%# Eval("ShippingCity") %> <%# Eval("ShippingStateName") %> <%# Eval("ShippingZipcode") %></td>
                            <td><%# Eval("Note") %></td>
                            <td><asp:ImageButton ID="imgbtnEdit" runat="server" AlternateText="Edit" CommandName="Edit" CausesValidation="false" />
                                <asp:ImageButton ID="imgbtnDelete" runat="server" AlternateText="Delete" CommandName="Delete" CausesValidation="false" /></td>
                        </tr>
                    </ItemTemplate>
                    <EditItemTemplate>
                        <tr runat="server">
                            <td runat="server"><asp:Label ID="lblCustomerOrderRandomID" runat="server" Text='<%# Eval("CustomerOrderRandomID") %>' Visible="false" />
                                <asp:DropDownList ID="ddlBillingProfileEdit" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CommonDropdown_SelectedIndexChanged" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlEquipTypeEdit" runat="server" AutoPostBack="true" OnSelectedIndexChanged="EquipTypeDropDown_SelectedIndexChanged" />
                                <asp:DropDownList ID="ddlAccessoryTypeEdit" runat="server" />
                                <asp:DropDownList ID="ddlStyleEdit" runat="server" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlOperatorNameEdit" runat="server" AutoPostBack="true" OnSelectedIndexChanged="OperatorDropdown_SelectedIndexChanged" />
                                <asp:HyperLink ID="hypAddNewOperatorEdit" runat="server" Text="Add Operator" Target="_blank" />
                                <span id="spanRefreshOperatorDataIDEdit" runat="server" style="display:none"></span>
                                <asp:Button ID="btnRefreshOperatorDataEdit" runat="server" Text="Refresh" OnClick="btnRefreshOperatorData_Click" CausesValidation="false" />
                                <asp:TextBox ID="txtNewOperatorIDEdit" runat="server" style="display:none" />
                                <asp:TextBox ID="txtNewOccupantIDEdit" runat="server" style="display:none" /></td>
                            <td runat="server"><asp:Label ID="lblSigonFileEdit" runat="server" />
                                <asp:TextBox ID="txtIsSignOnFileEdit" runat="server" style="display:none" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlOccupantNameEdit" runat="server" AutoPostBack="true" OnSelectedIndexChanged="OccupantDropdown_SelectedIndexChanged" />
                                <asp:HyperLink ID="hypAddNewOccupantEdit" runat="server" Text="Add Occupant" Target="_blank" />
                                <asp:ImageButton ID="noteForOccupantEdit" runat="server" AlternateText="?" CausesValidation="false" OnClientClick="window.open('QuestionMarkData.aspx?type=noteForOccupant'); return false;" /></td>
                            <td runat="server"><asp:Label ID="lblRiderRewardsEdit" runat="server" Text="0.0" /></td>
                            <td runat="server"><asp:TextBox ID="txtArrivalDateEdit" runat="server" Width="80" /> <asp:TextBox ID="txtArrivalTimeEdit" runat="server" Width="60" /></td>
                            <td runat="server"><asp:TextBox ID="txtDepartureDateEdit" runat="server" Width="80" /> <asp:TextBox ID="txtDepartureTimeEdit" runat="server" Width="60" /></td>
                            <td runat="server"><asp:Label ID="lblPriceEdit" runat="server" />
                                <asp:TextBox ID="txtPriceEdit" runat="server" Text="0.00" style="display:none" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlPromosEdit" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CommonDropdown_SelectedIndexChanged" />
                                <asp:Label ID="lblPromoFigureEdit" runat="server" />
                                <asp:TextBox ID="txtPromoFigureEdit" runat="server" Text="0" style="display:none" />
                                <asp:TextBox ID="txtPromoTypeEdit" runat="server" style="display:none" /></td>
                            <td runat="server"><asp:Label ID="lblExtPriceEdit" runat="server" />
                                <asp:TextBox ID="txtExtPriceEdit" runat="server" Text="0.00" style="display:none" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlPaymentMethodEdit" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CommonDropdown_SelectedIndexChanged" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlPickupLocationEdit" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CommonDropdown_SelectedIndexChanged" />
                                <span id="spnboxEdit" runat="server" visible="false">
                                    <asp:TextBox ID="txtPickupLocationAddress1Edit" runat="server" placeholder="Address 1" />
                                    <asp:TextBox ID="txtPickupLocationAddress2Edit" runat="server" placeholder="Address 2" />
                                    <asp:TextBox ID="txtCityEdit" runat="server" placeholder="City" />
                                    <asp:DropDownList ID="ddlStatePickupLocationEdit" runat="server" />
                                    <asp:TextBox ID="txtZipCodeEdit" runat="server" placeholder="Zip" />
                                    <asp:TextBox ID="txtdeliveryNoteEdit" runat="server" placeholder="Delivery Note" />
                                </span></td>
                            <td runat="server"><asp:TextBox ID="txtNotesEdit" runat="server" /></td>
                            <td runat="server"><asp:Button ID="btnUpdate" runat="server" Text="Save" CommandName="Update" CausesValidation="false" />
                                <asp:Button ID="btnCancelEdit" runat="server" Text="Cancel" CommandName="Cancel" CausesValidation="false" /></td>
                        </tr>
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <tr runat="server">
                            <td runat="server"><asp:DropDownList ID="ddlBillingProfileInsert" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CommonDropdown_SelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="reqddlBillingProfileInsert" runat="server" ControlToValidate="ddlBillingProfileInsert" InitialValue="0" ErrorMessage="Please select rate." Display="None" ValidationGroup="InsertItem" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="valddlBillingProfileInsert" runat="server" TargetControlID="reqddlBillingProfileInsert" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlEquipTypeInsert" runat="server" AutoPostBack="true" OnSelectedIndexChanged="EquipTypeDropDown_SelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="reqddlEquipTypeInsert" runat="server" ControlToValidate="ddlEquipTypeInsert" InitialValue="0" ErrorMessage="Please select equip." Display="None" ValidationGroup="InsertItem" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="valddlEquipTypeInsert" runat="server" TargetControlID="reqddlEquipTypeInsert" />
                                <asp:DropDownList ID="ddlAccessoryTypeInsert" runat="server" />
                                <asp:DropDownList ID="ddlStyleInsert" runat="server" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlOperatorNameInsert" runat="server" AutoPostBack="true" OnSelectedIndexChanged="OperatorDropdown_SelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="reqddlOperatorNameInsert" runat="server" ControlToValidate="ddlOperatorNameInsert" InitialValue="0" ErrorMessage="Please select operator." Display="None" ValidationGroup="InsertItem" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="valddlOperatorNameInsert" runat="server" TargetControlID="reqddlOperatorNameInsert" />
                                <asp:HyperLink ID="hypAddNewOperatorInsert" runat="server" Text="Add Operator" Target="_blank" />
                                <span id="spanRefreshOperatorDataIDInsert" runat="server" style="display:none"></span>
                                <asp:Button ID="btnRefreshOperatorDataInsert" runat="server" Text="Refresh" OnClick="btnRefreshOperatorData_Click" CausesValidation="false" />
                                <asp:TextBox ID="txtNewOperatorIDInsert" runat="server" style="display:none" />
                                <asp:TextBox ID="txtNewOccupantIDInsert" runat="server" style="display:none" /></td>
                            <td runat="server"><asp:Label ID="lblSigonFileInsert" runat="server" />
                                <asp:TextBox ID="txtIsSignOnFileInsert" runat="server" style="display:none" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlOccupantNameInsert" runat="server" AutoPostBack="true" OnSelectedIndexChanged="OccupantDropdown_SelectedIndexChanged" />
                                <asp:HyperLink ID="hypAddNewOccupantInsert" runat="server" Text="Add Occupant" Target="_blank" />
                                <asp:ImageButton ID="noteForOccupant" runat="server" AlternateText="?" CausesValidation="false" OnClientClick="window.open('QuestionMarkData.aspx?type=noteForOccupant'); return false;" /></td>
                            <td runat="server"><asp:Label ID="lblRiderRewardsInsert" runat="server" Text="0.0" /></td>
                            <td runat="server"><asp:TextBox ID="txtArrivalDateInsert" runat="server" Width="80" /> <asp:TextBox ID="txtArrivalTimeInsert" runat="server" Width="60" />
                                <asp:RequiredFieldValidator ID="reqtxtArrivalDateInsert" runat="server" ControlToValidate="txtArrivalDateInsert" ErrorMessage="Please enter arrival date." Display="None" ValidationGroup="InsertItem" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtArrivalDateInsert" runat="server" TargetControlID="reqtxtArrivalDateInsert" />
                                <asp:RequiredFieldValidator ID="reqtxtArrivalTimeInsert" runat="server" ControlToValidate="txtArrivalTimeInsert" ErrorMessage="Please enter arrival time." Display="None" ValidationGroup="InsertItem" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtArrivalTimeInsert" runat="server" TargetControlID="reqtxtArrivalTimeInsert" /></td>
                            <td runat="server"><asp:TextBox ID="txtDepartureDateInsert" runat="server" Width="80" /> <asp:TextBox ID="txtDepartureTimeInsert" runat="server" Width="60" />
                                <asp:RequiredFieldValidator ID="reqtxtDepartureDateInsert" runat="server" ControlToValidate="txtDepartureDateInsert" ErrorMessage="Please enter departure date." Display="None" ValidationGroup="InsertItem" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtDepartureDateInsert" runat="server" TargetControlID="reqtxtDepartureDateInsert" />
                                <asp:RequiredFieldValidator ID="reqtxtDepartureTimeInsert" runat="server" ControlToValidate="txtDepartureTimeInsert" ErrorMessage="Please enter departure time." Display="None" ValidationGroup="InsertItem" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtDepartureTimeInsert" runat="server" TargetControlID="reqtxtDepartureTimeInsert" /></td>
                            <td runat="server"><asp:Label ID="lblPriceInsert" runat="server" />
                                <asp:TextBox ID="txtPriceInsert" runat="server" Text="0.00" style="display:none" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlPromosInsert" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CommonDropdown_SelectedIndexChanged" />
                                <asp:Label ID="lblPromoFigureInsert" runat="server" />
                                <asp:TextBox ID="txtPromoFigureInsert" runat="server" Text="0" style="display:none" />
                                <asp:TextBox ID="txtPromoTypeInsert" runat="server" style="display:none" /></td>
                            <td runat="server"><asp:Label ID="lblExtPriceInsert" runat="server" />
                                <asp:TextBox ID="txtExtPriceInsert" runat="server" Text="0.00" style="display:none" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlPaymentMethodInsert" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CommonDropdown_SelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="reqddlPaymentMethodInsert" runat="server" ControlToValidate="ddlPaymentMethodInsert" InitialValue="0" ErrorMessage="Please select payment method." Display="None" ValidationGroup="InsertItem" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="valddlPaymentMethodInsert" runat="server" TargetControlID="reqddlPaymentMethodInsert" /></td>
                            <td runat="server"><asp:DropDownList ID="ddlPickupLocationInsert" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CommonDropdown_SelectedIndexChanged" />
                                <span id="spnboxInsert" runat="server" visible="false">
                                    <asp:TextBox ID="txtPickupLocationAddress1Insert" runat="server" placeholder="Address 1" />
                                    <asp:TextBox ID="txtPickupLocationAddress2Insert" runat="server" placeholder="Address 2" />
                                    <asp:TextBox ID="txtCityInsert" runat="server" placeholder="City" />
                                    <asp:DropDownList ID="ddlStatePickupLocationInsert" runat="server" />
                                    <asp:TextBox ID="txtZipCodeInsert" runat="server" placeholder="Zip" />
                                    <asp:TextBox ID="txtdeliveryNoteInsert" runat="server" placeholder="Delivery Note" />
                                </span></td>
                            <td runat="server"><asp:TextBox ID="txtNotesInsert" runat="server" /></td>
                            <td runat="server"><asp:Button ID="btnInsert" runat="server" Text="Save" CommandName="Insert" ValidationGroup="InsertItem" />
                                <asp:Button ID="btnCancelInsert" runat="server" Text="Cancel" CommandName="Cancel" CausesValidation="false" /></td>
                        </tr>
                    </InsertItemTemplate>
                </lv:InsertItemListView>

                <div id="divAddOperator" runat="server">
                    <asp:Button ID="btnAddAnotherOperator" runat="server" Text="Add Order Item" OnClick="btnAddAnotherOperator_Click" CausesValidation="false" />
                    <asp:Button ID="btnAddOrderExtension" runat="server" Text="Add Order Extension" CausesValidation="false" />
                </div>

                <div id="PaidOrderAmount" runat="server">
                    <h2>Paid Order</h2>
                    <table class="form">
                        <tr>
                            <td>Percentage Off</td>
                            <td><asp:TextBox ID="EXTtxtPercentageOff" runat="server" />
                                <asp:Button ID="EXTbtnRefreshTotalOrderSum" runat="server" Text="Apply" OnClick="EXTbtnRefreshTotalOrderSum_Click" ValidationGroup="EXTPercentageOff" />
                                <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="EXTtxtPercentageOff" Type="Integer" MinimumValue="0" MaximumValue="100" ErrorMessage="Please enter percentage off between 0 and 100." Display="None" ValidationGroup="EXTPercentageOff" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RangeValidator1" /></td>
                        </tr>
                        <tr>
                            <td>Reason of Percentage Off</td>
                            <td><asp:TextBox ID="EXTReasonPercentageOff" runat="server" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="EXTReasonPercentageOff" ErrorMessage="Please enter reason of percentage off." Display="None" ValidationGroup="EXTPercentageOff" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator1" /></td>
                        </tr>
                    </table>
                    <div id="Div1" runat="server">
                        Bounce Back Off <asp:TextBox ID="EXTtxtBounceBackOff" runat="server" />
                        <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="EXTtxtBounceBackOff" Type="Integer" MinimumValue="0" MaximumValue="100" ErrorMessage="Please enter bounce back off between 0 and 100." Display="None" ValidationGroup="EXTPercentageOff" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RangeValidator2" />
                    </div>
                    <table class="form">
                        <tr><td>Sub Total</td><td><asp:Literal ID="EXTltrOrderSubTotal" runat="server" /></td></tr>
                        <tr><td>Delivery Fee</td><td><asp:Literal ID="EXTltrDeliveryFee" runat="server" /></td></tr>
                        <tr><td>Tax</td><td><asp:Literal ID="EXTltrTaxOnOrder" runat="server" /></td></tr>
                        <tr><td>Order Total</td><td><asp:Literal ID="EXTltrOrderTotal" runat="server" /></td></tr>
                        <tr><td>Cash Total</td><td><asp:Literal ID="EXTltrCashTotal" runat="server" /></td></tr>
                        <tr><td>Credit Total</td><td><asp:Literal ID="EXTltrCreditTotal" runat="server" /></td></tr>
                    </table>
                </div>

                <asp:CheckBox ID="chckExcludeOrderDeliveryFee" runat="server" Text="Exclude Delivery Fee" AutoPostBack="true" OnCheckedChanged="chckExcludeOrderDeliveryFee_CheckedChanged" />

                <div id="UnPaidOrderAmount" runat="server">
                    <table class="form">
                        <tr>
                            <td>Percentage Off</td>
                            <td><asp:TextBox ID="txtPercentageOff" runat="server" />
                                <asp:Button ID="btnRefreshTotalOrderSum" runat="server" Text="Apply" OnClick="btnRefreshTotalOrderSum_Click" ValidationGroup="PercentageOff" />
                                <asp:RangeValidator ID="rangetxtPercentageOff" runat="server" ControlToValidate="txtPercentageOff" Type="Integer" MinimumValue="0" MaximumValue="100" ErrorMessage="Please enter percentage off between 0 and 100." Display="None" ValidationGroup="PercentageOff" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="valrangetxtPercentageOff" runat="server" TargetControlID="rangetxtPercentageOff" /></td>
                        </tr>
                        <tr>
                            <td>Reason of Percentage Off</td>
                            <td><asp:TextBox ID="txtReasonPercentageOff" runat="server" />
                                <asp:RequiredFieldValidator ID="reqReasonPercentageOff" runat="server" ControlToValidate="txtReasonPercentageOff" ErrorMessage="Please enter reason of percentage off." Display="None" ValidationGroup="PercentageOff" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="valReasonPercentageOff" runat="server" TargetControlID="reqReasonPercentageOff" /></td>
                        </tr>
                    </table>
                    <div id="dvBounceBackOff" runat="server">
                        Bounce Back Off <asp:TextBox ID="txtBounceBackOff" runat="server" />
                        <asp:RangeValidator ID="rangetxtBounceBackOff" runat="server" ControlToValidate="txtBounceBackOff" Type="Integer" MinimumValue="0" MaximumValue="100" ErrorMessage="Please enter bounce back off between 0 and 100." Display="None" ValidationGroup="PercentageOff" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="rangetxtBounceBackOff" />
                    </div>
                    <table class="form">
                        <tr><td>Sub Total</td><td><asp:Literal ID="ltrOrderSubTotal" runat="server" /></td></tr>
                        <tr><td>Delivery Fee</td><td><asp:Literal ID="ltrDeliveryFee" runat="server" /></td></tr>
                        <tr><td>Tax</td><td><asp:Literal ID="ltrTaxOnOrder" runat="server" /></td></tr>
                        <tr><td>Order Total</td><td><asp:Literal ID="ltrOrderTotal" runat="server" /></td></tr>
                        <tr><td>Cash Total</td><td><asp:Literal ID="ltrCashTotal" runat="server" /></td></tr>
                        <tr><td>Credit Total</td><td><asp:Literal ID="ltrCreditTotal" runat="server" /></td></tr>
                    </table>
                </div>

                <div id="divCreditCardInformation" runat="server" visible="false">
                    <div id="divBillCustomerLaterDate" runat="server">
                        <asp:CheckBox ID="chkBillCustomerLaterDate" runat="server" Text="Bill customer at a later date" OnCheckedChanged="chkBillCustomerLaterDate_CheckedChanged" />
                    </div>
                    <div id="divCreditCardDetail" runat="server" visible="false">
                        <div id="divSelectPaymentOption" runat="server" visible="false">
                            <asp:CheckBox ID="chkSelectPaymentOption" runat="server" Text="Use a card on file" AutoPostBack="true" OnCheckedChanged="chkSelectPaymentOption_CheckedChanged" />
                        </div>
                        <div id="divExistCreditCardSection" runat="server" visible="false">
                            Card <asp:DropDownList ID="ddlExistingCard" runat="server" />
                        </div>
                        <div id="divNewCreditCardSection" runat="server" visible="false">
                            <asp:CheckBox ID="cbVerifyCreditCard" runat="server" Text="Card verified" />
                            <asp:CheckBox ID="chkCheckBillingAddress" runat="server" Text="Same as payor billing address" AutoPostBack="true" OnCheckedChanged="chkCheckBillingAddress_CheckedChanged" />
                            <table class="form">
                                <tr>
                                    <td>First Name</td>
                                    <td><asp:TextBox ID="txtFirstName" runat="server" />
                                        <asp:RequiredFieldValidator ID="reqtxtFirstName" runat="server" ControlToValidate="txtFirstName" ErrorMessage="Please enter first name." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valcalreqtxtFirstName" runat="server" TargetControlID="reqtxtFirstName" />
                                        <asp:RegularExpressionValidator ID="chkFirstName" runat="server" ControlToValidate="txtFirstName" ValidationExpression="^[a-zA-Z\s'.-]+$" ErrorMessage="Please enter a valid first name." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="chkFirstName" /></td>
                                </tr>
                                <tr>
                                    <td>Middle Name</td>
                                    <td><asp:TextBox ID="txtMiddleName" runat="server" />
                                        <asp:RegularExpressionValidator ID="chkMiddleName" runat="server" ControlToValidate="txtMiddleName" ValidationExpression="^[a-zA-Z\s'.-]+$" ErrorMessage="Please enter a valid middle name." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" TargetControlID="chkMiddleName" /></td>
                                </tr>
                                <tr>
                                    <td>Last Name</td>
                                    <td><asp:TextBox ID="txtLastName" runat="server" />
                                        <asp:RegularExpressionValidator ID="chkLastName" runat="server" ControlToValidate="txtLastName" ValidationExpression="^[a-zA-Z\s'.-]+$" ErrorMessage="Please enter a valid last name." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="chkLastName" />
                                        <asp:RequiredFieldValidator ID="reqtxtLastName" runat="server" ControlToValidate="txtLastName" ErrorMessage="Please enter last name." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valcalreqtxtLastName" runat="server" TargetControlID="reqtxtLastName" />
                                        <asp:CustomValidator ID="cvDuplicateCustomerName" runat="server" ControlToValidate="txtLastName" OnServerValidate="cvDuplicateCustomerName_ServerCustomerNameValidate" ErrorMessage="A payor with this name already exists." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="vceDuplicateCustomerName" runat="server" TargetControlID="cvDuplicateCustomerName" />
                                        <asp:CustomValidator ID="cvCustomerNameLength" runat="server" ControlToValidate="txtLastName" ErrorMessage="The card holder name is too long." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="vceCustomerNameLength" runat="server" TargetControlID="cvCustomerNameLength" /></td>
                                </tr>
                                <tr>
                                    <td>Phone</td>
                                    <td>(<asp:TextBox ID="txtPhoneAreaCode" runat="server" Width="40" MaxLength="3" />)
                                        <asp:TextBox ID="txtPhone1" runat="server" Width="40" MaxLength="3" /> -
                                        <asp:TextBox ID="txtPhone2" runat="server" Width="50" MaxLength="4" />
                                        <asp:CustomValidator ID="custxtPhone2" runat="server" ControlToValidate="txtPhone2" ErrorMessage="Please enter a valid phone number." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalcustxtPhone2" runat="server" TargetControlID="custxtPhone2" /></td>
                                </tr>
                                <tr>
                                    <td>Email</td>
                                    <td><asp:TextBox ID="txtEmailAddress" runat="server" />
                                        <asp:RegularExpressionValidator ID="regEmailAddressCheck" runat="server" ControlToValidate="txtEmailAddress" ValidationExpression="^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$" ErrorMessage="Please enter a valid email address." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtEmailAddressCheck" runat="server" TargetControlID="regEmailAddressCheck" /></td>
                                </tr>
                                <tr>
                                    <td>Address 1</td>
                                    <td><asp:TextBox ID="txtAddress1" runat="server" />
                                        <asp:RequiredFieldValidator ID="reqtxtAddress1" runat="server" ControlToValidate="txtAddress1" ErrorMessage="Please enter address." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtAddress1" runat="server" TargetControlID="reqtxtAddress1" /></td>
                                </tr>
                                <tr>
                                    <td>Address 2</td>
                                    <td><asp:TextBox ID="txtAddress2" runat="server" /></td>
                                </tr>
                                <tr>
                                    <td>City</td>
                                    <td><asp:TextBox ID="txtCity" runat="server" />
                                        <asp:RequiredFieldValidator ID="reqtxtCity" runat="server" ControlToValidate="txtCity" ErrorMessage="Please enter city." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtCity" runat="server" TargetControlID="reqtxtCity" /></td>
                                </tr>
                            </table>
                            <%-- Conditional: Mono also names an Always panel among those to refresh when its parent panel refreshes, and
                                 the browser's script stops when it is not yet on the page (the card fields shown for a card payment). --%>
                            <asp:UpdatePanel ID="upStateCountrySelection" runat="server" UpdateMode="Conditional">
                                <ContentTemplate>
                                    <table class="form">
                                        <tr>
                                            <td>Country</td>
                                            <td><asp:DropDownList ID="ddlCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged">
                                                    <asp:ListItem Value="0" Text="USA" />
                                                    <asp:ListItem Value="1" Text="Other" />
                                                </asp:DropDownList>
                                                <div id="dvOtherCountry" runat="server" visible="false">
                                                    <asp:TextBox ID="txtOtherCountry" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfvOtherCountry" runat="server" ControlToValidate="txtOtherCountry" ErrorMessage="Please enter country." Display="None" />
                                                    <ajaxToolkit:ValidatorCalloutExtender ID="vceOtherCountry" runat="server" TargetControlID="rfvOtherCountry" />
                                                </div></td>
                                        </tr>
                                        <tr>
                                            <td>State</td>
                                            <td><div id="dvOtherState" runat="server" visible="false">
                                                    <asp:TextBox ID="txtOtherState" runat="server" />
                                                    <asp:RequiredFieldValidator ID="rfvOtherState" runat="server" ControlToValidate="txtOtherState" ErrorMessage="Please enter state." Display="None" />
                                                    <ajaxToolkit:ValidatorCalloutExtender ID="vceOtherState" runat="server" TargetControlID="rfvOtherState" />
                                                </div>
                                                <div id="dvState" runat="server">
                                                    <asp:DropDownList ID="ddlState" runat="server" />
                                                    <asp:RequiredFieldValidator ID="reqddlState" runat="server" ControlToValidate="ddlState" InitialValue="0" ErrorMessage="Please select state." Display="None" />
                                                    <ajaxToolkit:ValidatorCalloutExtender ID="valcalddlState" runat="server" TargetControlID="reqddlState" />
                                                </div></td>
                                        </tr>
                                    </table>
                                </ContentTemplate>
                            </asp:UpdatePanel>
                            <table class="form">
                                <tr>
                                    <td>Zip</td>
                                    <td><asp:TextBox ID="txtZip" runat="server" />
                                        <asp:RequiredFieldValidator ID="reqtxtZip" runat="server" ControlToValidate="txtZip" ErrorMessage="Please enter zip." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtZip" runat="server" TargetControlID="reqtxtZip" /></td>
                                </tr>
                                <tr>
                                    <td>Card Type</td>
                                    <td><asp:DropDownList ID="ddlCreditCardType" runat="server">
                                            <asp:ListItem Value="0" Text="Select Card Type" />
                                            <asp:ListItem Value="1" Text="Visa" />
                                            <asp:ListItem Value="2" Text="MasterCard" />
                                            <asp:ListItem Value="3" Text="American Express" />
                                            <asp:ListItem Value="4" Text="Discover" />
                                        </asp:DropDownList>
                                        <asp:RequiredFieldValidator ID="reqddlCreditCardType" runat="server" ControlToValidate="ddlCreditCardType" InitialValue="0" ErrorMessage="Please select card type." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valddlCreditCardType" runat="server" TargetControlID="reqddlCreditCardType" /></td>
                                </tr>
                                <tr>
                                    <td>Card Number</td>
                                    <td><asp:TextBox ID="txtCreditCardNumber" runat="server" MaxLength="16" />
                                        <asp:RequiredFieldValidator ID="reqtxtCreditCardNumber" runat="server" ControlToValidate="txtCreditCardNumber" ErrorMessage="Please enter card number." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtCreditCardNumber" runat="server" TargetControlID="reqtxtCreditCardNumber" />
                                        <asp:RegularExpressionValidator ID="reqMasterCard" runat="server" ControlToValidate="txtCreditCardNumber" ValidationExpression="^5[1-5][0-9]{14}$" ErrorMessage="Please enter a valid MasterCard number." Display="None" Enabled="false" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallreqMasterCard" runat="server" TargetControlID="reqMasterCard" />
                                        <asp:RegularExpressionValidator ID="reqAmericanExpress" runat="server" ControlToValidate="txtCreditCardNumber" ValidationExpression="^3[47][0-9]{13}$" ErrorMessage="Please enter a valid American Express number." Display="None" Enabled="false" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalreqAmericanExpress" runat="server" TargetControlID="reqAmericanExpress" />
                                        <asp:RegularExpressionValidator ID="reqVisa" runat="server" ControlToValidate="txtCreditCardNumber" ValidationExpression="^4[0-9]{12}(?:[0-9]{3})?$" ErrorMessage="Please enter a valid Visa number." Display="None" Enabled="false" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalreqVisa" runat="server" TargetControlID="reqVisa" />
                                        <asp:RegularExpressionValidator ID="reqDiscover" runat="server" ControlToValidate="txtCreditCardNumber" ValidationExpression="^6(?:011|5[0-9]{2})[0-9]{12}$" ErrorMessage="Please enter a valid Discover number." Display="None" Enabled="false" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalreqDiscover" runat="server" TargetControlID="reqDiscover" /></td>
                                </tr>
                                <tr>
                                    <td>CVV</td>
                                    <td><asp:TextBox ID="txtCSV" runat="server" Width="50" MaxLength="4" />
                                        <asp:CustomValidator ID="custxtCSV" runat="server" ControlToValidate="txtCSV" ErrorMessage="Please enter a valid CVV." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtCSV" runat="server" TargetControlID="custxtCSV" /></td>
                                </tr>
                                <tr>
                                    <td>Expiry</td>
                                    <td><asp:DropDownList ID="ddlExpiryMonth" runat="server">
                                            <asp:ListItem Value="0" Text="Select Month" />
                                            <asp:ListItem Value="1" Text="01" /><asp:ListItem Value="2" Text="02" /><asp:ListItem Value="3" Text="03" />
                                            <asp:ListItem Value="4" Text="04" /><asp:ListItem Value="5" Text="05" /><asp:ListItem Value="6" Text="06" />
                                            <asp:ListItem Value="7" Text="07" /><asp:ListItem Value="8" Text="08" /><asp:ListItem Value="9" Text="09" />
                                            <asp:ListItem Value="10" Text="10" /><asp:ListItem Value="11" Text="11" /><asp:ListItem Value="12" Text="12" />
                                        </asp:DropDownList>
                                        <asp:RequiredFieldValidator ID="reqddlExpiryMonth" runat="server" ControlToValidate="ddlExpiryMonth" InitialValue="0" ErrorMessage="Please select expiry month." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valddlExpiryMonth" runat="server" TargetControlID="reqddlExpiryMonth" />
                                        <asp:DropDownList ID="ddlExpiryYear" runat="server" />
                                        <asp:RequiredFieldValidator ID="reqddlExpiryYear" runat="server" ControlToValidate="ddlExpiryYear" InitialValue="0" ErrorMessage="Please select expiry year." Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="valddlExpiryYear" runat="server" TargetControlID="reqddlExpiryYear" /></td>
                                </tr>
                            </table>
                        </div>
                    </div>
                </div>

                <div id="divSumbitOrderPanel" runat="server" visible="false">
                    <asp:Button ID="btnSubmit" runat="server" Text="Submit Order" OnClick="btnSubmit_Click" />
                    <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
                </div>
                <div id="divChangePaymentType" style="display:none">Pay by Cash Instead?
                    <asp:Button ID="btnChangePaymentType" runat="server" Text="Pay by Cash Instead" OnClick="btnChangePaymentType_Click" CausesValidation="false" style="display:none" />
                    <asp:Button ID="btnChangePaymentTypeYes" runat="server" Text="Yes" CausesValidation="false" OnClientClick="ChangePaymentType(true); return false;" />
                    <asp:Button ID="btnChangePaymentTypeNo" runat="server" Text="No" CausesValidation="false" OnClientClick="ChangePaymentType(false); return false;" />
                </div>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <script type="text/javascript">
        // The code-behind sets hdnCCPaymentFailed when the card is declined: only then is paying by cash
        // instead offered, after each postback of the panel too.
        Sys.Application.add_load(function () {
            $('#divChangePaymentType').toggle($('#<%= hdnCCPaymentFailed.ClientID %>').val() == '1');
        });
        function ChangePaymentType(yes) {
            if (yes) {
                $('#<%= btnChangePaymentType.ClientID %>').click();
            }
            $('#divChangePaymentType').hide();
        }
    </script>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upMainPanel">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
