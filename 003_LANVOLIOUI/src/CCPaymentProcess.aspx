<%@ Page Title="Credit Card Payment" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="CCPaymentProcess.aspx.cs" Inherits="LANVOLIO.UI.CCPaymentProcess" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Credit Card Payment</h1>
    <asp:HiddenField ID="hdfCreditTotal" runat="server" />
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
    <asp:HiddenField ID="hdfCustomerID" runat="server" />
    <div><asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" /></div>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr><td>Payor Name :</td><td><asp:Literal ID="ltrPayorName" runat="server" Mode="Encode" /></td></tr>
        <tr><td>Order Number :</td><td><asp:Literal ID="ltrOrderNumber" runat="server" /></td></tr>
        <tr><td>Credit Total :</td><td><asp:Literal ID="ltrCreditTotal" runat="server" /></td></tr>
    </table>
    <asp:UpdatePanel ID="upSelection" runat="server">
        <ContentTemplate>
            <div id="divSelectPaymentOption" runat="server" visible="false">
                <asp:CheckBox ID="chkSelectPaymentOption" runat="server" Text="Use a card on file" Checked="true" AutoPostBack="true" OnCheckedChanged="chkSelectPaymentOption_CheckedChanged" />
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
                        <ajaxToolkit:ValidatorCalloutExtender ID="valcalreqtxtFirstName" runat="server" TargetControlID="reqtxtFirstName" /></td>
                </tr>
                <tr>
                    <td>Middle Name</td>
                    <td><asp:TextBox ID="txtMiddleName" runat="server" /></td>
                </tr>
                <tr>
                    <td>Last Name</td>
                    <td><asp:TextBox ID="txtLastName" runat="server" />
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
            <asp:UpdatePanel ID="upStateCountrySelection" runat="server">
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
        </ContentTemplate>
    </asp:UpdatePanel>
    <div id="divSubmitPayment" runat="server">
        <asp:Button ID="btnSubmit" runat="server" Text="Submit Payment" OnClick="btnSubmit_Click" Enabled="false" />
    </div>
</asp:Content>
