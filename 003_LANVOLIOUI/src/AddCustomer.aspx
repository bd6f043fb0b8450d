<%@ Page Title="Add Payor and/or Comp Recipient" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddCustomer.aspx.cs" Inherits="LANVOLIO.UI.AddCustomer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script src="Scripts/suggest.js" type="text/javascript"></script>
    <div id="container" runat="server">
        <h1><asp:Label ID="lblHeader" runat="server" /></h1>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
        <asp:Button ID="btnExport" runat="server" Text="Export to PDF" OnClick="btnExport_Click" CausesValidation="false" Visible="false" />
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
                        <asp:RequiredFieldValidator ID="regtxtFisrtName" runat="server" ControlToValidate="txtFirstName" ErrorMessage="Please enter first name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="txtFirstNamee" runat="server" TargetControlID="regtxtFisrtName" />
                        <asp:RegularExpressionValidator ID="firstnamechk" runat="server" ControlToValidate="txtFirstName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid first name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="firstnamechk" /></td>
                    <td>Middle Name</td>
                    <td><asp:TextBox ID="txtMiddleName" runat="server" MaxLength="50" />
                        <asp:RegularExpressionValidator ID="middlenamechk" runat="server" ControlToValidate="txtMiddleName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid middle name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="middlenamechk" /></td>
                    <td>Last Name</td>
                    <td><asp:TextBox ID="txtLastName" runat="server" MaxLength="50" list="lastNames" oninput="Suggest(this, 'AddCustomer.aspx/BindAutoCompleteLastName')" /><datalist id="lastNames"></datalist>
                        <asp:RequiredFieldValidator ID="regtxtLastName" runat="server" ControlToValidate="txtLastName" ErrorMessage="Please enter last name." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtLastName" runat="server" TargetControlID="regtxtLastName" />
                        <asp:CustomValidator ID="cvDuplicateCustomerName" runat="server" ControlToValidate="txtLastName" OnServerValidate="cvDuplicateCustomerName_ServerCustomerNameValidate" ErrorMessage="A payor with this name already exists." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="vceDuplicateCustomerName" runat="server" TargetControlID="cvDuplicateCustomerName" />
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
                        <asp:CustomValidator ID="custxtBasicCellPhone2" runat="server" ErrorMessage="Please enter a valid cell number." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqBasicCellPhone2" runat="server" TargetControlID="custxtBasicCellPhone2" />
                        <asp:CustomValidator ID="cellReqValidation" runat="server" ErrorMessage="Please enter cell number." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender11" runat="server" TargetControlID="cellReqValidation" />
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
                <tr>
                    <td colspan="6">
                        <a id="CustomerElectronicAttestation" runat="server" href="javascript:void(0)">Electronic Attestations</a> |
                        <a id="CustomerOrderNotificationLog" runat="server" href="javascript:void(0)">Notification Log</a> |
                        <a id="CustomerBlacklistLog" runat="server" href="javascript:void(0)">Blacklist Log</a></td>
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
                <td><asp:TextBox ID="txtShippingZip" runat="server" /></td>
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

        <div id="divCreditCardInformation" runat="server">
            <h2>Credit Card Information</h2>
            <asp:UpdatePanel ID="UpdatePanelCreditCardData" runat="server">
                <ContentTemplate>
                    <table class="grid">
                        <tr>
                            <th>First Name</th>
                            <th>Middle Name</th>
                            <th>Last Name</th>
                            <th>Phone</th>
                            <th>Address</th>
                            <th>Card Type</th>
                            <th>Card Number</th>
                            <th>Exp. Date</th>
                            <th id="tdDeleteCreditHeader" runat="server" visible="false">Delete</th>
                        </tr>
                        <asp:Repeater ID="rptCreditCardInformation" runat="server" OnItemDataBound="rptCreditCardInformation_ItemDataBound" OnItemCommand="rptCreditCardInformation_ItemCommand">
                            <ItemTemplate>
                                <tr>
                                    <td><%# HttpUtility.HtmlEncode(Eval("FirstName")) %></td>
                                    <td><%# HttpUtility.HtmlEncode(Eval("MiddleName")) %></td>
                                    <td><%# HttpUtility.HtmlEncode(Eval("LastName")) %></td>
                                    <td><%# HttpUtility.HtmlEncode(Eval("Phone")) %></td>
                                    <td><asp:Literal ID="ltrAddress" runat="server" Mode="Encode" /></td>
                                    <td><asp:Literal ID="ltrCardTypeName" runat="server" /></td>
                                    <td><%# HttpUtility.HtmlEncode(Eval("CardLastFourDigit")) %></td>
                                    <td><%# Eval("CardExpDate", "{0:MM/yyyy}") %></td>
                                    <td id="tdDeleteCreditData" runat="server" visible="false">
                                        <asp:LinkButton ID="lnkDeleteCreditCard" runat="server" Text="Delete" CommandName="DeleteCreditCard" CommandArgument='<%# Eval("ID") %>' CausesValidation="false" /></td>
                                </tr>
                            </ItemTemplate>
                        </asp:Repeater>
                        <tr id="trCardNoInformation" runat="server" visible="false">
                            <td colspan="9">No credit cards on file.</td>
                        </tr>
                        <tr id="trAddNewCreditCard" runat="server" visible="false">
                            <td colspan="9"><a id="lnkAddCreditCardlink" runat="server" target="_blank" rel="opener">Add Credit Card</a>
                                <asp:Button ID="btnAddCreditCard" runat="server" Text="Add Credit Card" CausesValidation="false" /></td>
                        </tr>
                    </table>
                    <asp:Button ID="btnRefreshCreditCardData" runat="server" Text="Refresh Credit Cards" OnClick="btnRefreshCreditCardData_Click" CausesValidation="false" />
                    <asp:HiddenField ID="hdnOperatorIDOnSignOnFile" runat="server" />
                    <asp:HiddenField ID="hdnrid" runat="server" />
                    <asp:HiddenField ID="hdnCustomerID" runat="server" Value="0" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>

        <h2>Documents</h2>
        <asp:UpdatePanel ID="upPanelDocument" runat="server">
            <ContentTemplate>
                <table class="grid">
                    <tr>
                        <th>File Name</th>
                        <th>Download</th>
                        <th>Delete</th>
                    </tr>
                    <asp:Repeater ID="rptCustomerDocument" runat="server" OnItemCommand="rptDocument_ItemCommand">
                        <ItemTemplate>
                            <tr>
                                <td><%# HttpUtility.HtmlEncode(Eval("OrignialFileName")) %></td>
                                <td><asp:LinkButton ID="lnkDownloadDocument" runat="server" Text="Download" CommandName="DownloadDocument" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" /></td>
                                <td><asp:LinkButton ID="lnkDeleteDocument" runat="server" Text="Delete" CommandName="DeleteDocument" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" /></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                    <tr id="trCustomerDocument" runat="server">
                        <td colspan="3">No documents.</td>
                    </tr>
                </table>
                <asp:FileUpload ID="fileUploadDocument" runat="server" />
                <asp:Button ID="btnSelectFileUpload" runat="server" Text="Select File" CausesValidation="false" />
                <asp:Button ID="btnUpload" runat="server" Text="Upload" OnClick="btnFileUpload_Click" CausesValidation="false" />
            </ContentTemplate>
            <Triggers>
                <asp:PostBackTrigger ControlID="btnUpload" />
            </Triggers>
        </asp:UpdatePanel>

        <h2>Operators</h2>
        <asp:Button ID="btnSearchOperator" runat="server" Text="Search Operator" CausesValidation="false" />
        <asp:Button ID="btnAddAnotherOperator" runat="server" Text="Add Another Operator" OnClick="btnAddAnotherOperator_Click" CausesValidation="false" />
        <asp:Button ID="validateOccupant" runat="server" Text="Occupants" OnClick="validateOccupant_Click" CausesValidation="false" />
        <asp:UpdatePanel ID="upOtherOperator" runat="server">
            <ContentTemplate>
                <table class="form">
                    <tr>
                        <td colspan="6"><asp:CheckBox ID="payorOperatorSame" runat="server" Text="Check if the Payor/Comp Recipient and Operator are the same (default operator)" />
                            <asp:ImageButton ID="imgDefineOperatorOccupant" runat="server" AlternateText="Operator and occupant" CausesValidation="false" />
                            <input type="button" id="btnAddOccupant" runat="server" value="Occupants" />
                            <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Help" CausesValidation="false" />
                            <asp:HiddenField ID="hdfOperatorID" runat="server" Value="0" />
                            <asp:HiddenField ID="hdfSingOnFileOperatorID" runat="server" Value="0" />
                            <asp:HiddenField ID="hdnisExistingOperator" runat="server" />
                            <asp:HiddenField ID="isExistingOperatorID" runat="server" /></td>
                    </tr>
                    <tr>
                        <td>First Name</td>
                        <td><asp:TextBox ID="txtOperatorFirstName" runat="server" MaxLength="50" />
                            <asp:RequiredFieldValidator ID="reqOperatorFirstName" runat="server" ControlToValidate="txtOperatorFirstName" ErrorMessage="Please enter operator first name." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" runat="server" TargetControlID="reqOperatorFirstName" />
                            <asp:RegularExpressionValidator ID="defaultopefirstnamechk" runat="server" ControlToValidate="txtOperatorFirstName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid operator first name." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="defaultopefirstnamechk" /></td>
                        <td>Middle Name</td>
                        <td><asp:TextBox ID="txtOperatorMiddleName" runat="server" MaxLength="50" />
                            <asp:RegularExpressionValidator ID="txtOperatorMiddleNamechk" runat="server" ControlToValidate="txtOperatorMiddleName" ValidationExpression="^[a-zA-Z0-9 .'\-]*$" ErrorMessage="Please enter a valid operator middle name." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender8" runat="server" TargetControlID="txtOperatorMiddleNamechk" /></td>
                        <td>Last Name</td>
                        <td><asp:TextBox ID="txtOperatorLastName" runat="server" MaxLength="50" />
                            <asp:RequiredFieldValidator ID="reqtxtOperatorLastName" runat="server" ControlToValidate="txtOperatorLastName" ErrorMessage="Please enter operator last name." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="valtxtOperatorLastName" runat="server" TargetControlID="reqtxtOperatorLastName" /></td>
                    </tr>
                    <tr>
                        <td>Date of Birth</td>
                        <td><asp:TextBox ID="txtOperatorDOB" runat="server" placeholder="MM/dd/yyyy" /></td>
                        <td>Cell</td>
                        <td>(<asp:TextBox ID="txtOperatorCellAreaCode" runat="server" MaxLength="3" Columns="3" />)
                            <asp:TextBox ID="txtOperatorCellPhone1" runat="server" MaxLength="3" Columns="3" /> -
                            <asp:TextBox ID="txtOperatorCellPhone2" runat="server" MaxLength="4" Columns="4" />
                            <asp:CustomValidator ID="opeCellReq" runat="server" ErrorMessage="Please enter operator cell number." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender12" runat="server" TargetControlID="opeCellReq" />
                            <asp:CustomValidator ID="custxtOperatorCellPhone2" runat="server" ErrorMessage="Please enter a valid operator cell number." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqOperatorCellPhone2" runat="server" TargetControlID="custxtOperatorCellPhone2" /></td>
                        <td>Home</td>
                        <td>(<asp:TextBox ID="txtOperatorHomeAreaCode" runat="server" MaxLength="3" Columns="3" />)
                            <asp:TextBox ID="txtOperatorHomePhone1" runat="server" MaxLength="3" Columns="3" /> -
                            <asp:TextBox ID="txtOperatorHomePhone2" runat="server" MaxLength="4" Columns="4" />
                            <asp:CustomValidator ID="custxtOperatorHomePhone2" runat="server" ErrorMessage="Please enter a valid operator home number." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqOperatorHomePhone2" runat="server" TargetControlID="custxtOperatorHomePhone2" /></td>
                    </tr>
                    <tr>
                        <td>Email</td>
                        <td><asp:TextBox ID="txtOperatorEmail" runat="server" MaxLength="100" />
                            <asp:RequiredFieldValidator ID="reqtxtOperatorEmail" runat="server" ControlToValidate="txtOperatorEmail" ErrorMessage="Please enter operator email." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="reqtxtOperatorEmail" />
                            <asp:RegularExpressionValidator ID="rxpOperatorEmail" runat="server" ControlToValidate="txtOperatorEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Please enter a valid operator email address." Display="None" />
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="rxpOperatorEmail" /></td>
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
                            <a id="ElectronicAttestationonFile" runat="server" href="javascript:void(0)">Electronic Attestations</a> |
                            <a id="OperatorOrderNotificationLog" runat="server" href="javascript:void(0)">Notification Log</a> |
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
                                    <input type="button" id="btnAddOccupant" runat="server" value="Occupants" />
                                    <asp:HiddenField ID="hdnOperatorID" runat="server" />
                                    <asp:HiddenField ID="hdnisExistingOperator" runat="server" />
                                    <asp:HiddenField ID="isExistingOperatorID" runat="server" />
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
                                <td><asp:TextBox ID="txtOperatorEmail" runat="server" MaxLength="100" /></td>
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
                                    <a id="ElectronicAttestationonFile" runat="server" href="javascript:void(0)">Electronic Attestations</a> |
                                    <a id="OperatorOrderNotificationLog" runat="server" href="javascript:void(0)">Notification Log</a> |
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
    <script type="text/javascript">
        // Back and Cancel: the list the payor was opened from, else the payor list.
        function RedirectURL(url) {
            window.location.href = url || 'ListCustomer.aspx';
        }
        // The ID of an operator: held in the hidden field with that client ID (0 means the payor itself).
        function OperatorID(field) {
            return typeof field === 'string' ? document.getElementById(field).value : field;
        }
        function ElectronicAttestationOnFile(field, isOperator, customerId, firstName, lastName) {
            window.open('ElectronicAttestationOnFile.aspx?firstName=' + encodeURIComponent(firstName) + '&lastName=' + encodeURIComponent(lastName)
                + '&customerId=' + customerId + '&isOperator=' + isOperator + '&operatorId=' + OperatorID(field), '_blank');
        }
        function OrderNotificationLog(field, isOperator, customerId, firstName, lastName) {
            window.open('OrderNotificationLog.aspx?firstName=' + encodeURIComponent(firstName) + '&lastName=' + encodeURIComponent(lastName)
                + '&customerId=' + customerId + '&isOperator=' + isOperator + '&operatorId=' + OperatorID(field), '_blank');
        }
        function BlackListLog(field, isOperator, customerId, firstName, lastName) {
            window.open('BlackListLog.aspx?firstName=' + encodeURIComponent(firstName) + '&lastName=' + encodeURIComponent(lastName)
                + '&customerId=' + customerId, '_blank');
        }
        function SignOnFile(field, isDefault, customerId) {
            window.open('OperatorSignatureByLocation.aspx?id=' + OperatorID(field) + '&isdefault=' + isDefault + '&customerID=' + customerId, '_blank');
        }
        // Occupants belong to a saved operator; before that the page says so.
        function OpenOccupantBox(field, firstName, lastName, customerId) {
            var operatorId = OperatorID(field);
            if (!operatorId || operatorId == '0') {
                document.getElementById('<%= validateOccupant.ClientID %>').click();
                return;
            }
            window.open('AddOccupant.aspx?operatorId=' + operatorId + '&customerID=' + customerId
                + '&firstName=' + encodeURIComponent(firstName) + '&lastName=' + encodeURIComponent(lastName), '_blank');
        }
        // A device type chosen for an additional operator reloads its styles and accessories.
        function OnStyleParamter_Change(button) {
            document.getElementById(button).click();
        }
        function UploadFile(fileInput) {
            if (fileInput.value) {
                document.getElementById('<%= btnUpload.ClientID %>').click();
            }
        }
        function scrollToDocumentArea() {
            document.getElementById('<%= upPanelDocument.ClientID %>').scrollIntoView();
        }
    </script>
</asp:Content>
