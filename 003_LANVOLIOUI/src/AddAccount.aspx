<%@ Page Title="Add Account" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddAccount.aspx.cs" Inherits="LANVOLIO.UI.AddAccount" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { window.location.href = url || 'ListAccount.aspx'; }
    </script>
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <div><asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" /></div>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Account Name</td>
            <td><asp:TextBox ID="txtAccountName" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="reqtxtAccountName" runat="server" ControlToValidate="txtAccountName" ErrorMessage="Please enter account name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtAccountName" runat="server" TargetControlID="reqtxtAccountName" />
                <asp:CustomValidator ID="cvDuplicateAccountName" runat="server" ControlToValidate="txtAccountName" OnServerValidate="cvDuplicateAccountName_ServerAccountNameValidate"
                    ErrorMessage="This account name is already in use." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceDuplicateName" runat="server" TargetControlID="cvDuplicateAccountName" /></td>
        </tr>
        <tr>
            <td>Associated Company</td>
            <td><asp:TextBox ID="txtAssociatedCompany" runat="server" MaxLength="100" /></td>
        </tr>
        <tr>
            <td>PO Number</td>
            <td><asp:TextBox ID="txtPONumber" runat="server" MaxLength="50" />
                <asp:RequiredFieldValidator ID="reqtxtPONumber" runat="server" ControlToValidate="txtPONumber" ErrorMessage="Please enter PO number." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtPONumber" runat="server" TargetControlID="reqtxtPONumber" />
                <asp:CustomValidator ID="custxtPONumber" runat="server" ControlToValidate="txtPONumber" OnServerValidate="cusCustom_ServertxtPONumberValidate"
                    ErrorMessage="This PO number is already in use." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallPONumber" runat="server" TargetControlID="custxtPONumber" /></td>
        </tr>
        <tr>
            <td>Address 1</td>
            <td><asp:TextBox ID="txtAddress1" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="regtxtAddress1" runat="server" ControlToValidate="txtAddress1" ErrorMessage="Please enter address." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtAddress1" runat="server" TargetControlID="regtxtAddress1" /></td>
        </tr>
        <tr>
            <td>Address 2</td>
            <td><asp:TextBox ID="txtAddress2" runat="server" MaxLength="100" /></td>
        </tr>
        <tr>
            <td>City</td>
            <td><asp:TextBox ID="txtCity" runat="server" MaxLength="50" />
                <asp:RequiredFieldValidator ID="regtxtCity" runat="server" ControlToValidate="txtCity" ErrorMessage="Please enter city." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtCity" runat="server" TargetControlID="regtxtCity" /></td>
        </tr>
        <tr>
            <td>Country</td>
            <td><asp:DropDownList ID="ddlOtherCountry" runat="server">
                    <asp:ListItem Text="USA" Value="USA" />
                    <asp:ListItem Text="Other" Value="Other" />
                </asp:DropDownList>
                <div id="divOtherCountryText" runat="server">
                    <asp:TextBox ID="txtOtherCountry" runat="server" MaxLength="50" />
                    <asp:RequiredFieldValidator ID="rfvOtherCountry" runat="server" ControlToValidate="txtOtherCountry" Enabled="false" ErrorMessage="Please enter country." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="vceOtherCountry" runat="server" TargetControlID="rfvOtherCountry" />
                </div></td>
        </tr>
        <tr>
            <td>State</td>
            <td><div id="divOtherStateText" runat="server">
                    <asp:TextBox ID="txtOtherState" runat="server" MaxLength="50" />
                    <asp:RequiredFieldValidator ID="rfvOtherState" runat="server" ControlToValidate="txtOtherState" Enabled="false" ErrorMessage="Please enter state." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="vceOtherState" runat="server" TargetControlID="rfvOtherState" />
                </div>
                <div id="divOtherStateDropDown" runat="server">
                    <asp:DropDownList ID="ddlState" runat="server" />
                    <asp:RequiredFieldValidator ID="regddlState" runat="server" ControlToValidate="ddlState" InitialValue="0" Enabled="false" ErrorMessage="Please select state." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="valCallState" runat="server" TargetControlID="regddlState" />
                </div>
                <script src="Scripts/fields.js" type="text/javascript"></script>
                <script type="text/javascript">CountryFields('<%= ddlOtherCountry.ClientID %>', '<%= divOtherCountryText.ClientID %>', '<%= divOtherStateText.ClientID %>', '<%= divOtherStateDropDown.ClientID %>');</script></td>
        </tr>
        <tr>
            <td>Zip</td>
            <td><asp:TextBox ID="txtZip" runat="server" MaxLength="10" />
                <asp:RequiredFieldValidator ID="regtxtZip" runat="server" ControlToValidate="txtZip" ErrorMessage="Please enter zip." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtZip" runat="server" TargetControlID="regtxtZip" /></td>
        </tr>
        <tr>
            <td>Office Phone</td>
            <td>(<asp:TextBox ID="txtOfficeAreaCode" runat="server" MaxLength="3" Columns="3" />)
                <asp:TextBox ID="txtOfficePhone1" runat="server" MaxLength="3" Columns="3" /> -
                <asp:TextBox ID="txtOfficePhone2" runat="server" MaxLength="4" Columns="4" />
                <asp:CustomValidator ID="custxtPhone2" runat="server" ErrorMessage="Please enter a valid phone number." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqPhone2" runat="server" TargetControlID="custxtPhone2" /></td>
        </tr>
        <tr>
            <td>Office Fax</td>
            <td>(<asp:TextBox ID="txtOfficeFaxAreaCode" runat="server" MaxLength="3" Columns="3" />)
                <asp:TextBox ID="txtOfficeFaxPhone1" runat="server" MaxLength="3" Columns="3" /> -
                <asp:TextBox ID="txtOfficeFaxPhone2" runat="server" MaxLength="4" Columns="4" />
                <asp:CustomValidator ID="custtxtFax" runat="server" ErrorMessage="Please enter a valid fax number." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtFax" runat="server" TargetControlID="custtxtFax" /></td>
        </tr>
        <tr>
            <td>Destination</td>
            <td><asp:DropDownList ID="ddlLocation" runat="server" />
                <asp:RequiredFieldValidator ID="reqddlLocation" runat="server" ControlToValidate="ddlLocation" InitialValue="0" ErrorMessage="Please select destination." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalLocation" runat="server" TargetControlID="reqddlLocation" /></td>
        </tr>
        <tr>
            <td>Tax Rate (%)</td>
            <td><asp:TextBox ID="txtTaxRate" runat="server" MaxLength="8" />
                <asp:RequiredFieldValidator ID="reqtxtTaxRate" runat="server" ControlToValidate="txtTaxRate" ErrorMessage="Please enter tax rate." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtTaxRate" runat="server" TargetControlID="reqtxtTaxRate" />
                <asp:RegularExpressionValidator ID="regTaxCheck" runat="server" ControlToValidate="txtTaxRate" ValidationExpression="^\d+(\.\d{1,4})?$"
                    ErrorMessage="Please enter a valid tax rate." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallTaxCheck" runat="server" TargetControlID="regTaxCheck" />
                <asp:RangeValidator ID="rangtxtTaxRate" runat="server" ControlToValidate="txtTaxRate" Type="Double" MinimumValue="0" MaximumValue="100"
                    ErrorMessage="Tax rate must be between 0 and 100." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallRangtxtTaxRate" runat="server" TargetControlID="rangtxtTaxRate" /></td>
        </tr>
        <tr>
            <td>Company Email</td>
            <td><asp:TextBox ID="txtEmailAddress" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="regtxtEmailAddress" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="Please enter email." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtEmailAddress" runat="server" TargetControlID="regtxtEmailAddress" />
                <asp:RegularExpressionValidator ID="regEmailAddressCheck" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="Please enter a valid email." Display="None"
                    ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtEmailAddressCheck" runat="server" TargetControlID="regEmailAddressCheck" /></td>
        </tr>
        <tr>
            <td>Contact Name</td>
            <td><asp:TextBox ID="txtContactName" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="reqtxtContactName" runat="server" ControlToValidate="txtContactName" ErrorMessage="Please enter contact name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalContactName" runat="server" TargetControlID="reqtxtContactName" /></td>
        </tr>
        <tr>
            <td>Contact Email</td>
            <td><asp:TextBox ID="txtContactPersonEmail" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="reqtxtContactPersonEmail" runat="server" ControlToValidate="txtContactPersonEmail" ErrorMessage="Please enter contact email." Display="None" />
                <asp:RegularExpressionValidator ID="reqCheckContactPersonEmail" runat="server" ControlToValidate="txtContactPersonEmail" ErrorMessage="Please enter a valid contact email." Display="None"
                    ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtContactPersonEmail" runat="server" TargetControlID="reqtxtContactPersonEmail" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCheckContactPersonEmail" runat="server" TargetControlID="reqCheckContactPersonEmail" /></td>
        </tr>
        <tr>
            <td>Contact Cell</td>
            <td>(<asp:TextBox ID="txtContactPersonCellAreaCode" runat="server" MaxLength="3" Columns="3" />)
                <asp:TextBox ID="txtContactPersonCellPhone1" runat="server" MaxLength="3" Columns="3" /> -
                <asp:TextBox ID="txtContactPersonCellPhone2" runat="server" MaxLength="4" Columns="4" />
                <asp:CustomValidator ID="custxtContactPersonCellPhone2" runat="server" ErrorMessage="Please enter a valid cell number." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valcustxtContactPersonCellPhone2" runat="server" TargetControlID="custxtContactPersonCellPhone2" /></td>
        </tr>
    </table>
    <h2>Contract Texts</h2>
    <table class="form">
        <tr>
            <td><asp:CheckBox ID="chkProvidedBy" runat="server" Text="Provided By" /></td>
            <td><asp:TextBox ID="txtProvidedBy" runat="server" TextMode="MultiLine" />
                <asp:RequiredFieldValidator ID="reqProvidedBy" runat="server" ControlToValidate="txtProvidedBy" Enabled="false" ErrorMessage="Please enter provided by." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valreqProvidedBy" runat="server" TargetControlID="reqProvidedBy" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="chkAndTtsAffiliates" runat="server" Text="And Its Affiliates" /></td>
            <td><asp:TextBox ID="txtAndTtsAffiliates" runat="server" TextMode="MultiLine" />
                <asp:RequiredFieldValidator ID="reqtxtAndTtsAffiliates" runat="server" ControlToValidate="txtAndTtsAffiliates" Enabled="false" ErrorMessage="Please enter and its affiliates." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valcalreqtxtAndTtsAffiliates" runat="server" TargetControlID="reqtxtAndTtsAffiliates" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="chkCompanyName" runat="server" Text="Company Name" /></td>
            <td><asp:TextBox ID="txtCompanyName" runat="server" TextMode="MultiLine" />
                <asp:RequiredFieldValidator ID="reqCompanyName" runat="server" ControlToValidate="txtCompanyName" Enabled="false" ErrorMessage="Please enter company name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valreqCompanyName" runat="server" TargetControlID="reqCompanyName" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="chkComplaints" runat="server" Text="Complaints" /></td>
            <td><asp:TextBox ID="txtComplaints" runat="server" TextMode="MultiLine" />
                <asp:RequiredFieldValidator ID="reqComplaints" runat="server" ControlToValidate="txtComplaints" Enabled="false" ErrorMessage="Please enter complaints." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valComplaints" runat="server" TargetControlID="reqComplaints" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="chkEquipmentThrough" runat="server" Text="Equipment Through" /></td>
            <td><asp:TextBox ID="txtEquipmentThrough" runat="server" TextMode="MultiLine" />
                <asp:RequiredFieldValidator ID="reqtxtEquipmentThrough" runat="server" ControlToValidate="txtEquipmentThrough" Enabled="false" ErrorMessage="Please enter equipment through." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valcalreqtxtEquipmentThrough" runat="server" TargetControlID="reqtxtEquipmentThrough" /></td>
        </tr>
    </table>
    <div><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></div>
</asp:Content>
