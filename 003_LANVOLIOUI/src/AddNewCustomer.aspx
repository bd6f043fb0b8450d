<%@ Page Title="Add Payor and/or Comp Recipient" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="AddNewCustomer.aspx.cs" Inherits="LANVOLIO.UI.AddNewCustomer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script src="Scripts/suggest.js" type="text/javascript"></script>
    <div>
        <asp:HiddenField ID="hdnFor" runat="server" />
        <h1><asp:Label ID="lblHeader" runat="server" /></h1>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
        <asp:HyperLink ID="hypSearchCustomer" runat="server" Text="Search Payor" />
        <asp:UpdatePanel ID="upMsg" runat="server">
            <ContentTemplate>
                <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            </ContentTemplate>
        </asp:UpdatePanel>

        <div id="divPersonalInfo" runat="server">
            <h2>Payor and/or Comp Recipient</h2>
            <table class="form">
                <tr>
                    <td>First Name</td>
                    <td><asp:TextBox ID="txtFirstName" runat="server" MaxLength="50" />
                        <asp:RequiredFieldValidator ID="reqfirstnamechk" runat="server" ControlToValidate="txtFirstName" ErrorMessage="Please enter first name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender11" runat="server" TargetControlID="reqfirstnamechk" />
                        <asp:RegularExpressionValidator ID="firstnamechk" runat="server" ControlToValidate="txtFirstName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid first name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="firstnamechk" /></td>
                    <td>Middle Name</td>
                    <td><asp:TextBox ID="txtMiddleName" runat="server" MaxLength="50" />
                        <asp:RegularExpressionValidator ID="middlenamechk" runat="server" ControlToValidate="txtMiddleName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid middle name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="middlenamechk" /></td>
                    <td>Last Name</td>
                    <td><asp:TextBox ID="txtLastName" runat="server" MaxLength="50" list="lastNames" oninput="Suggest(this, 'AddNewCustomer.aspx/BindAutoCompleteLastName')" /><datalist id="lastNames"></datalist>
                        <asp:RequiredFieldValidator ID="regtxtLastName" runat="server" ControlToValidate="txtLastName" ErrorMessage="Please enter last name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtLastName" runat="server" TargetControlID="regtxtLastName" />
                        <asp:CustomValidator ID="cvDuplicateCustomerName" runat="server" ControlToValidate="txtLastName" OnServerValidate="cvDuplicateCustomerName_ServerCustomerNameValidate" ErrorMessage="A payor with this name already exists." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="vceDuplicateCustomerName" runat="server" TargetControlID="cvDuplicateCustomerName" />
                        <asp:CustomValidator ID="cvCustomerNameLength" runat="server" ErrorMessage="The payor name is too long." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="vceCustomerNameLength" runat="server" TargetControlID="cvCustomerNameLength" />
                        <asp:RegularExpressionValidator ID="lastnamechk" runat="server" ControlToValidate="txtLastName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid last name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" TargetControlID="lastnamechk" /></td>
                </tr>
                <tr>
                    <td>Date of Birth</td>
                    <td><asp:TextBox ID="txtDOB" runat="server" placeholder="MM/dd/yyyy" /></td>
                    <td>Cell</td>
                    <td>(<asp:TextBox ID="txtBasicCellAreaCode" runat="server" MaxLength="3" Columns="3" />)
                        <asp:TextBox ID="txtBasicCellPhone1" runat="server" MaxLength="3" Columns="3" /> -
                        <asp:TextBox ID="txtBasicCellPhone2" runat="server" MaxLength="4" Columns="4" />
                        <asp:CustomValidator ID="CustomerRegularVal" runat="server" ErrorMessage="Please enter a valid cell number." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender14" runat="server" TargetControlID="CustomerRegularVal" />
                        <asp:CustomValidator ID="ReqtxtBasicCellPhone2" runat="server" ErrorMessage="Please enter cell number." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqBasicCellPhone2" runat="server" TargetControlID="ReqtxtBasicCellPhone2" />
                        <asp:CustomValidator ID="cusCellPhone" runat="server" ControlToValidate="txtBasicCellPhone2" OnServerValidate="cusCustom_ServerPhoneNumberValidate" ErrorMessage="This cell number is already used by another payor." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallcusCellPhone" runat="server" TargetControlID="cusCellPhone" /></td>
                    <td>Home</td>
                    <td>(<asp:TextBox ID="txtBasicHomeAreaCode" runat="server" MaxLength="3" Columns="3" />)
                        <asp:TextBox ID="txtBasicHomePhone1" runat="server" MaxLength="3" Columns="3" /> -
                        <asp:TextBox ID="txtBasicHomePhone2" runat="server" MaxLength="4" Columns="4" />
                        <asp:CustomValidator ID="custxtBasicHomePhone2" runat="server" ErrorMessage="Please enter a valid home number." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqBasicHomePhone2" runat="server" TargetControlID="custxtBasicHomePhone2" /></td>
                </tr>
                <tr>
                    <td>Email</td>
                    <td><asp:TextBox ID="txtEmail" runat="server" MaxLength="100" />
                        <asp:CheckBox ID="chkDntEmail" runat="server" Text="Send email" />
                        <asp:CustomValidator ID="cvDuplicateEmail" runat="server" ControlToValidate="txtEmail" OnServerValidate="cvDuplicateEmail_ServerValidate" ErrorMessage="This email address is already used by another payor." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="vceDuplicateEmail" runat="server" TargetControlID="cvDuplicateEmail" />
                        <asp:RegularExpressionValidator ID="regEmailAddressCheck" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Please enter a valid email address." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtEmailAddressCheck" runat="server" TargetControlID="regEmailAddressCheck" /></td>
                    <td>License No.</td>
                    <td><asp:TextBox ID="txtLicenceNo" runat="server" MaxLength="50" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="ftbeLicenceNo" runat="server" TargetControlID="txtLicenceNo" FilterType="Custom, Numbers, UppercaseLetters, LowercaseLetters" ValidChars="-" /></td>
                    <td>Expiration Date</td>
                    <td><asp:TextBox ID="txtExpiryDate" runat="server" placeholder="MM/dd/yyyy" />
                        <asp:RequiredFieldValidator ID="rfvExpiryDate" runat="server" ControlToValidate="txtExpiryDate" Enabled="false" ErrorMessage="Please enter the license expiration date." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="vceExpiryDate" runat="server" TargetControlID="rfvExpiryDate" /></td>
                </tr>
            </table>
        </div>

        <h2>Billing Address</h2>
        <table class="form">
            <tr>
                <td>Address 1</td>
                <td><asp:TextBox ID="txtBillingAddress1" runat="server" /></td>
                <td>Address 2</td>
                <td><asp:TextBox ID="txtBillingAddress2" runat="server" /></td>
            </tr>
            <tr>
                <td>City</td>
                <td><asp:TextBox ID="txtBillingCity" runat="server" /></td>
                <td>State</td>
                <td><div id="divOtherBillStateText" runat="server"><asp:TextBox ID="txtOtherBillState" runat="server" placeholder="Other state" /></div>
                    <div id="divOtherBillStateDropDown" runat="server"><asp:DropDownList ID="ddlBillingState" runat="server" /></div></td>
            </tr>
            <tr>
                <td>Zip</td>
                <td><asp:TextBox ID="txtBillingZip" runat="server" /></td>
                <td>Country</td>
                <td><asp:DropDownList ID="ddlOtherBillCountry" runat="server">
                        <asp:ListItem Value="USA">USA</asp:ListItem>
                        <asp:ListItem Value="Other">Other</asp:ListItem>
                    </asp:DropDownList>
                    <div id="divOtherBillCountryText" runat="server"><asp:TextBox ID="txtOtherBillCountry" runat="server" placeholder="Other country" /></div>
                    <script src="Scripts/fields.js" type="text/javascript"></script>
                    <script type="text/javascript">CountryFields('<%= ddlOtherBillCountry.ClientID %>', '<%= divOtherBillCountryText.ClientID %>', '<%= divOtherBillStateText.ClientID %>', '<%= divOtherBillStateDropDown.ClientID %>');</script></td>
            </tr>
        </table>

        <h2>Shipping Address</h2>
        <table class="form">
            <tr>
                <td>Address 1</td>
                <td><asp:TextBox ID="txtShippingAddress1" runat="server" /></td>
                <td>Address 2</td>
                <td><asp:TextBox ID="txtShippingAddress2" runat="server" /></td>
            </tr>
            <tr>
                <td>City</td>
                <td><asp:TextBox ID="txtShippingCity" runat="server" /></td>
                <td>State</td>
                <td><div id="divOtherShipStateText" runat="server"><asp:TextBox ID="txtOtherShipState" runat="server" placeholder="Other state" /></div>
                    <div id="divOtherShipStateDropDown" runat="server"><asp:DropDownList ID="ddlShippingState" runat="server" /></div></td>
            </tr>
            <tr>
                <td>Zip</td>
                <td><asp:TextBox ID="txtShippingZip" runat="server" />
                    <asp:RegularExpressionValidator ID="regtxtShippingZip" runat="server" ControlToValidate="txtShippingZip" ValidationExpression="^[a-zA-Z0-9 \-]*$" ErrorMessage="Please enter a valid zip code." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="valtxtShippingZip" runat="server" TargetControlID="regtxtShippingZip" /></td>
                <td>Country</td>
                <td><asp:DropDownList ID="ddlOtherShipCountry" runat="server">
                        <asp:ListItem Value="USA">USA</asp:ListItem>
                        <asp:ListItem Value="Other">Other</asp:ListItem>
                    </asp:DropDownList>
                    <div id="divOtherShipCountryText" runat="server"><asp:TextBox ID="txtOtherShipCountry" runat="server" placeholder="Other country" /></div>
                    <script type="text/javascript">CountryFields('<%= ddlOtherShipCountry.ClientID %>', '<%= divOtherShipCountryText.ClientID %>', '<%= divOtherShipStateText.ClientID %>', '<%= divOtherShipStateDropDown.ClientID %>');</script></td>
            </tr>
        </table>

        <div id="divNote" runat="server">
            <h2>Notes</h2>
            <asp:TextBox ID="txtNote" runat="server" TextMode="MultiLine" Rows="6" Columns="80" />
            <asp:Button ID="btnInsertDate" runat="server" Text="Insert Date" CausesValidation="false" />
        </div>

        <h2>Operators</h2>
        <asp:Button ID="btnSearchOperator" runat="server" Text="Search Operator" CausesValidation="false" />
        <asp:Button ID="btnAddAnotherOperator" runat="server" Text="Add Another Operator" OnClick="btnAddAnotherOperator_Click" CausesValidation="false" />
        <asp:UpdatePanel ID="upOtherOperator" runat="server">
            <ContentTemplate>
                <table class="form">
                    <tr>
                        <td colspan="6"><asp:CheckBox ID="payorOperatorSame" runat="server" Text="Check if the Payor/Comp Recipient and Operator are the same (default operator)" />
                            <asp:ImageButton ID="imgDefineOperatorOccupant" runat="server" AlternateText="Operator and occupant" CausesValidation="false" />
                            <asp:HiddenField ID="hdfOperatorID" runat="server" Value="0" />
                            <asp:HiddenField ID="hdfSingOnFileOperatorID" runat="server" Value="0" /></td>
                    </tr>
                    <tr>
                        <td>First Name</td>
                        <td><asp:TextBox ID="txtOperatorFirstName" runat="server" MaxLength="50" />
                            <asp:RequiredFieldValidator ID="reqopefirstnamechk" runat="server" ControlToValidate="txtOperatorFirstName" ErrorMessage="Please enter operator first name." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender12" runat="server" TargetControlID="reqopefirstnamechk" />
                            <asp:RegularExpressionValidator ID="opefirstnamechk" runat="server" ControlToValidate="txtOperatorFirstName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid operator first name." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender8" runat="server" TargetControlID="opefirstnamechk" /></td>
                        <td>Middle Name</td>
                        <td><asp:TextBox ID="txtOperatorMiddleName" runat="server" MaxLength="50" />
                            <asp:RegularExpressionValidator ID="opemiddlenamechk" runat="server" ControlToValidate="txtOperatorMiddleName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid operator middle name." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="opemiddlenamechk" /></td>
                        <td>Last Name</td>
                        <td><asp:TextBox ID="txtOperatorLastName" runat="server" MaxLength="50" />
                            <asp:RequiredFieldValidator ID="reqtxtOperatorLastName" runat="server" ControlToValidate="txtOperatorLastName" ErrorMessage="Please enter operator last name." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="valtxtOperatorLastName" runat="server" TargetControlID="reqtxtOperatorLastName" />
                            <asp:RegularExpressionValidator ID="opelastnamechk" runat="server" ControlToValidate="txtOperatorLastName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid operator last name." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="opelastnamechk" /></td>
                    </tr>
                    <tr>
                        <td>Date of Birth</td>
                        <td><asp:TextBox ID="txtOperatorDOB" runat="server" placeholder="MM/dd/yyyy" /></td>
                        <td>Cell</td>
                        <td>(<asp:TextBox ID="txtOperatorCellAreaCode" runat="server" MaxLength="3" Columns="3" />)
                            <asp:TextBox ID="txtOperatorCellPhone1" runat="server" MaxLength="3" Columns="3" /> -
                            <asp:TextBox ID="txtOperatorCellPhone2" runat="server" MaxLength="4" Columns="4" />
                            <asp:CustomValidator ID="custxtOperatorCellPhone2" runat="server" ErrorMessage="Please enter a valid operator cell number." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqOperatorCellPhone2" runat="server" TargetControlID="custxtOperatorCellPhone2" />
                            <asp:CustomValidator ID="ReqOpeCellVal" runat="server" ErrorMessage="Please enter operator cell number." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender15" runat="server" TargetControlID="ReqOpeCellVal" /></td>
                        <td>Home</td>
                        <td>(<asp:TextBox ID="txtOperatorHomeAreaCode" runat="server" MaxLength="3" Columns="3" />)
                            <asp:TextBox ID="txtOperatorHomePhone1" runat="server" MaxLength="3" Columns="3" /> -
                            <asp:TextBox ID="txtOperatorHomePhone2" runat="server" MaxLength="4" Columns="4" />
                            <asp:CustomValidator ID="custxtOperatorHomePhone2" runat="server" ErrorMessage="Please enter a valid operator home number." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqOperatorHomePhone2" runat="server" TargetControlID="custxtOperatorHomePhone2" /></td>
                    </tr>
                    <tr>
                        <td>Email</td>
                        <td><asp:TextBox ID="txtOperatorEmailAddress" runat="server" MaxLength="100" />
                            <asp:RequiredFieldValidator ID="reqtxtOperatorEmailAddress" runat="server" ControlToValidate="txtOperatorEmailAddress" ErrorMessage="Please enter operator email." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="reqtxtOperatorEmailAddress" />
                            <asp:RegularExpressionValidator ID="regextxtOperatorEmailAddress" runat="server" ControlToValidate="txtOperatorEmailAddress" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Please enter a valid operator email address." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="regextxtOperatorEmailAddress" /></td>
                        <td>License No.</td>
                        <td><asp:TextBox ID="txtOperatorLicenceNo" runat="server" MaxLength="50" />
                            <ajaxToolkit:FilteredTextBoxExtender ID="ftbeOperatorLicenceNo" runat="server" TargetControlID="txtOperatorLicenceNo" FilterType="Custom, Numbers, UppercaseLetters, LowercaseLetters" ValidChars="-" /></td>
                        <td>Expiration Date</td>
                        <td><asp:TextBox ID="txtOperatorExpiryDate" runat="server" placeholder="MM/dd/yyyy" />
                            <asp:RequiredFieldValidator ID="rfvOperatorExpiryDate" runat="server" ControlToValidate="txtOperatorExpiryDate" Enabled="false" ErrorMessage="Please enter the operator license expiration date." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="vceOperatorExpiryDate" runat="server" TargetControlID="rfvOperatorExpiryDate" /></td>
                    </tr>
                    <tr>
                        <td>Height</td>
                        <td><asp:DropDownList ID="ddlOperatorFeet" runat="server">
                        <asp:ListItem Value="0">0</asp:ListItem>
                        <asp:ListItem Value="1">1</asp:ListItem>
                        <asp:ListItem Value="2">2</asp:ListItem>
                        <asp:ListItem Value="3">3</asp:ListItem>
                        <asp:ListItem Value="4">4</asp:ListItem>
                        <asp:ListItem Value="5">5</asp:ListItem>
                        <asp:ListItem Value="6">6</asp:ListItem>
                        <asp:ListItem Value="7">7</asp:ListItem>
                        <asp:ListItem Value="8">8</asp:ListItem>
                            </asp:DropDownList> ft.
                            <asp:DropDownList ID="ddlOperatorInches" runat="server">
                        <asp:ListItem Value="0">0</asp:ListItem>
                        <asp:ListItem Value="1">1</asp:ListItem>
                        <asp:ListItem Value="2">2</asp:ListItem>
                        <asp:ListItem Value="3">3</asp:ListItem>
                        <asp:ListItem Value="4">4</asp:ListItem>
                        <asp:ListItem Value="5">5</asp:ListItem>
                        <asp:ListItem Value="6">6</asp:ListItem>
                        <asp:ListItem Value="7">7</asp:ListItem>
                        <asp:ListItem Value="8">8</asp:ListItem>
                        <asp:ListItem Value="9">9</asp:ListItem>
                        <asp:ListItem Value="10">10</asp:ListItem>
                        <asp:ListItem Value="11">11</asp:ListItem>
                            </asp:DropDownList> in.</td>
                        <td>Weight (lbs.)</td>
                        <td><asp:TextBox ID="txtOperatorWeight" runat="server" MaxLength="4" Columns="4" /></td>
                        <td>Device Type</td>
                        <td><asp:DropDownList ID="ddlOperatorDeviceType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOperatorDeviceType_SelectedIndexChanged" CausesValidation="false" /></td>
                    </tr>
                    <tr>
                        <td>Style</td>
                        <td><asp:DropDownList ID="ddlOperatorDeviceStyle" runat="server" /></td>
                        <td>Accessory Type</td>
                        <td><asp:DropDownList ID="ddlAccessoryType" runat="server" /></td>
                        <td>Signature on File</td>
                        <td><input type="checkbox" id="chkSignatureOnFile" runat="server" />
                            <asp:TextBox ID="txtSignedDate" runat="server" placeholder="MM/dd/yyyy" />
                            <asp:RequiredFieldValidator ID="reqtxtSignedDate" runat="server" ControlToValidate="txtSignedDate" Enabled="false" ErrorMessage="Please enter the signed date." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtSignedDate" runat="server" TargetControlID="reqtxtSignedDate" /></td>
                    </tr>
                    <tr>
                        <td colspan="6">
                            <a id="OperatorSingonFile" runat="server" href="javascript:void(0)">Sign on File by Location</a></td>
                    </tr>
                    <tr>
                        <td>Notes</td>
                        <td colspan="5"><asp:TextBox ID="txtOperatorNote" runat="server" TextMode="MultiLine" Rows="4" Columns="80" />
                            <asp:Button ID="btnOperatorInsertDate" runat="server" Text="Insert Date" CausesValidation="false" /></td>
                    </tr>
                </table>

                <asp:Repeater ID="rptAnotherOperator" runat="server" OnItemDataBound="rptAnotherOperator_ItemDataBound" OnItemCommand="rptAnotherOperator_ItemCommand">
                    <ItemTemplate>
                        <h2>Additional Operator</h2>
                        <table class="form">
                            <tr>
                                <td colspan="6"><asp:CheckBox ID="otherPayorOperatorSame" runat="server" Text="Check if the Payor/Comp Recipient and Operator are the same (default operator)" />
                                    <asp:HiddenField ID="hdnOperatorID" runat="server" />
                                    <asp:HiddenField ID="hdnRandomID" runat="server" />
                                    <asp:Button ID="btnRemoveOperator" runat="server" Text="Remove" CommandName="Remove" CommandArgument='<%# Eval("RandomOperatorId") %>' CausesValidation="false" /></td>
                            </tr>
                            <tr>
                                <td>First Name</td>
                                <td><asp:TextBox ID="txtOperatorFirstName" runat="server" MaxLength="50" /></td>
                                <td>Middle Name</td>
                                <td><asp:TextBox ID="txtOperatorMiddleName" runat="server" MaxLength="50" /></td>
                                <td>Last Name</td>
                                <td><asp:TextBox ID="txtOperatorLastName" runat="server" MaxLength="50" /></td>
                            </tr>
                            <tr>
                                <td>Date of Birth</td>
                                <td><asp:TextBox ID="txtOperatorDOB" runat="server" placeholder="MM/dd/yyyy" /></td>
                                <td>Cell</td>
                                <td>(<asp:TextBox ID="txtOperatorCellAreaCode" runat="server" MaxLength="3" Columns="3" />)
                                    <asp:TextBox ID="txtOperatorCellPhone1" runat="server" MaxLength="3" Columns="3" /> -
                                    <asp:TextBox ID="txtOperatorCellPhone2" runat="server" MaxLength="4" Columns="4" /></td>
                                <td>Home</td>
                                <td>(<asp:TextBox ID="txtOperatorHomeAreaCode" runat="server" MaxLength="3" Columns="3" />)
                                    <asp:TextBox ID="txtOperatorHomePhone1" runat="server" MaxLength="3" Columns="3" /> -
                                    <asp:TextBox ID="txtOperatorHomePhone2" runat="server" MaxLength="4" Columns="4" /></td>
                            </tr>
                            <tr>
                                <td>Email</td>
                                <td><asp:TextBox ID="txtOperatorEmailAddress" runat="server" MaxLength="100" /></td>
                                <td>License No.</td>
                                <td><asp:TextBox ID="txtOperatorLicenceNo" runat="server" MaxLength="50" /></td>
                                <td>Expiration Date</td>
                                <td><asp:TextBox ID="txtOperatorExpiryDate" runat="server" placeholder="MM/dd/yyyy" /></td>
                            </tr>
                            <tr>
                                <td>Height</td>
                                <td><asp:DropDownList ID="ddlOperatorFeet" runat="server">
                        <asp:ListItem Value="0">0</asp:ListItem>
                        <asp:ListItem Value="1">1</asp:ListItem>
                        <asp:ListItem Value="2">2</asp:ListItem>
                        <asp:ListItem Value="3">3</asp:ListItem>
                        <asp:ListItem Value="4">4</asp:ListItem>
                        <asp:ListItem Value="5">5</asp:ListItem>
                        <asp:ListItem Value="6">6</asp:ListItem>
                        <asp:ListItem Value="7">7</asp:ListItem>
                        <asp:ListItem Value="8">8</asp:ListItem>
                                    </asp:DropDownList> ft.
                                    <asp:DropDownList ID="ddlOperatorInches" runat="server">
                        <asp:ListItem Value="0">0</asp:ListItem>
                        <asp:ListItem Value="1">1</asp:ListItem>
                        <asp:ListItem Value="2">2</asp:ListItem>
                        <asp:ListItem Value="3">3</asp:ListItem>
                        <asp:ListItem Value="4">4</asp:ListItem>
                        <asp:ListItem Value="5">5</asp:ListItem>
                        <asp:ListItem Value="6">6</asp:ListItem>
                        <asp:ListItem Value="7">7</asp:ListItem>
                        <asp:ListItem Value="8">8</asp:ListItem>
                        <asp:ListItem Value="9">9</asp:ListItem>
                        <asp:ListItem Value="10">10</asp:ListItem>
                        <asp:ListItem Value="11">11</asp:ListItem>
                                    </asp:DropDownList> in.</td>
                                <td>Weight (lbs.)</td>
                                <td><asp:TextBox ID="txtOperatorWeight" runat="server" MaxLength="4" Columns="4" /></td>
                                <td>Device Type</td>
                                <td><asp:DropDownList ID="rptddlOperatorDeviceType" runat="server" />
                                    <asp:Button ID="btnChangeStyleParamter" runat="server" Text="Change" CommandName="StyleChange" CausesValidation="false" style="display:none" /></td>
                            </tr>
                            <tr>
                                <td>Style</td>
                                <td><asp:DropDownList ID="rptddlOperatorDeviceStyle" runat="server" /></td>
                                <td>Accessory Type</td>
                                <td><asp:DropDownList ID="ddlAccessoryType" runat="server" /></td>
                                <td>Signature on File</td>
                                <td><input type="checkbox" id="chkSignatureOnFile" runat="server" />
                                    <asp:TextBox ID="txtSignedDate" runat="server" placeholder="MM/dd/yyyy" /></td>
                            </tr>
                            <tr>
                                <td colspan="6">
                                    <a id="OperatorSingonFile" runat="server" href="javascript:void(0)">Sign on File by Location</a></td>
                            </tr>
                            <tr>
                                <td>Notes</td>
                                <td colspan="5"><asp:TextBox ID="txtOperatorNote" runat="server" TextMode="MultiLine" Rows="4" Columns="80" /></td>
                            </tr>
                        </table>
                    </ItemTemplate>
                </asp:Repeater>
            </ContentTemplate>
        </asp:UpdatePanel>

        <h2>Alternate Contact</h2>
        <table class="form">
            <tr>
                <td>First Name</td>
                <td><asp:TextBox ID="txtAlternateFirstName" runat="server" MaxLength="50" /></td>
                <td>Last Name</td>
                <td><asp:TextBox ID="txtAlternateLastName" runat="server" MaxLength="50" /></td>
            </tr>
            <tr>
                <td>Cell</td>
                <td>(<asp:TextBox ID="txtAlternateCellAreaCode" runat="server" MaxLength="3" Columns="3" />)
                    <asp:TextBox ID="txtAlternateCellPhone1" runat="server" MaxLength="3" Columns="3" /> -
                    <asp:TextBox ID="txtAlternateCellPhone2" runat="server" MaxLength="4" Columns="4" />
                    <asp:CustomValidator ID="custxtAlternateCellPhone2" runat="server" ErrorMessage="Please enter a valid alternate cell number." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqAlternateCellPhone2" runat="server" TargetControlID="custxtAlternateCellPhone2" /></td>
                <td>Home</td>
                <td>(<asp:TextBox ID="txtAlternateHomeAreaCode" runat="server" MaxLength="3" Columns="3" />)
                    <asp:TextBox ID="txtAlternateHomePhone1" runat="server" MaxLength="3" Columns="3" /> -
                    <asp:TextBox ID="txtAlternateHomePhone2" runat="server" MaxLength="4" Columns="4" />
                    <asp:CustomValidator ID="custxtAlternateHomePhone2" runat="server" ErrorMessage="Please enter a valid alternate home number." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqAlternateHomePhone2" runat="server" TargetControlID="custxtAlternateHomePhone2" /></td>
            </tr>
        </table>

        <asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
        <asp:Button ID="btnReset" runat="server" Text="Cancel" CausesValidation="false" />
    </div>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
    <mwe:HtmlIframe ID="iframeOperator" runat="server" width="100%" height="400" frameborder="0" />
    <mwe:HtmlIframe ID="iframeSignedOnFile" runat="server" width="100%" height="400" frameborder="0" />
    <script type="text/javascript">
        // The ID of an operator: held in the hidden field with that client ID.
        function OperatorID(field) {
            return typeof field === 'string' ? document.getElementById(field).value : field;
        }
        // Sign on file by location opens in the frame below the form.
        function SignOnFile(field, isDefault, customerId) {
            document.getElementById('<%= iframeSignedOnFile.ClientID %>').src = 'OperatorSignatureByLocation.aspx?id=' + OperatorID(field)
                + '&isdefault=' + isDefault + '&customerID=' + customerId;
        }
        // A device type chosen for an additional operator reloads its styles.
        function OnStyleParamter_Change(button) {
            document.getElementById(button).click();
        }
        // Hands the saved payor's ID to the page that opened this popup, then closes it.
        function closeWindow(id) {
            var opener = window.opener || (window.parent !== window ? window.parent : null);
            if (opener && opener.SetCustomer) {
                opener.SetCustomer(id, document.getElementById('<%= hdnFor.ClientID %>').value);
            }
            window.close();
        }
    </script>
</asp:Content>
