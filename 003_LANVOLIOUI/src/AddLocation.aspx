<%@ Page Title="Destination" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddLocation.aspx.cs" Inherits="LANVOLIO.UI.AddLocation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <%-- The validators of fields that apply only to some choices (other country, state, rental
         destinations, the ticked contract texts) are outside the submit's validation group: the
         code has no server-side switch for them. --%>
    <table class="form">
        <tr>
            <td>Destination Name *</td>
            <td><asp:TextBox ID="txtLocationName" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="regtxtLocationName" runat="server" ControlToValidate="txtLocationName" ErrorMessage="Please enter destination name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtLocationName" runat="server" TargetControlID="regtxtLocationName" />
                <asp:CustomValidator ID="custxtLocationName" runat="server" ControlToValidate="txtLocationName" ErrorMessage="Destination name already exists." Display="None" OnServerValidate="cusCustom_ServerLocationnameValidate" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallLocationName" runat="server" TargetControlID="custxtLocationName" /></td>
        </tr>
        <tr>
            <td>Associated Company</td>
            <td><asp:TextBox ID="txtAssociatedCompany" runat="server" MaxLength="100" /></td>
        </tr>
        <tr>
            <td>Address 1 *</td>
            <td><asp:TextBox ID="txtAddress1" runat="server" MaxLength="200" />
                <asp:RequiredFieldValidator ID="regtxtAddress1" runat="server" ControlToValidate="txtAddress1" ErrorMessage="Please enter address." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtAddress1" runat="server" TargetControlID="regtxtAddress1" /></td>
        </tr>
        <tr>
            <td>Address 2</td>
            <td><asp:TextBox ID="txtAddress2" runat="server" MaxLength="200" /></td>
        </tr>
        <tr>
            <td>City *</td>
            <td><asp:TextBox ID="txtCity" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="regtxtCity" runat="server" ControlToValidate="txtCity" ErrorMessage="Please enter city." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtCity" runat="server" TargetControlID="regtxtCity" /></td>
        </tr>
        <tr>
            <td>Country</td>
            <td><asp:DropDownList ID="ddlOtherCountry" runat="server">
                    <asp:ListItem Text="USA" Value="USA" />
                    <asp:ListItem Text="Other" Value="Other" />
                </asp:DropDownList>
                <div id="divOtherCountryText" runat="server">Other country:
                    <asp:TextBox ID="txtOtherCountry" runat="server" MaxLength="100" />
                    <asp:RequiredFieldValidator ID="rfvOtherCountry" runat="server" ControlToValidate="txtOtherCountry" Enabled="false" ErrorMessage="Please enter country." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="vceOtherCountry" runat="server" TargetControlID="rfvOtherCountry" /></div></td>
        </tr>
        <tr>
            <td>State</td>
            <td><div id="divOtherStateDropDown" runat="server">
                    <asp:DropDownList ID="ddlState" runat="server" />
                    <asp:RequiredFieldValidator ID="regddlState" runat="server" ControlToValidate="ddlState" InitialValue="0" Enabled="false" ErrorMessage="Please select state." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="valCallState" runat="server" TargetControlID="regddlState" /></div>
                <div id="divOtherStateText" runat="server">Other state:
                    <asp:TextBox ID="txtOtherState" runat="server" MaxLength="100" />
                    <asp:RequiredFieldValidator ID="rfvOtherState" runat="server" ControlToValidate="txtOtherState" Enabled="false" ErrorMessage="Please enter state." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="vceOtherState" runat="server" TargetControlID="rfvOtherState" /></div>
                <script src="Scripts/fields.js" type="text/javascript"></script>
                <script type="text/javascript">CountryFields('<%= ddlOtherCountry.ClientID %>', '<%= divOtherCountryText.ClientID %>', '<%= divOtherStateText.ClientID %>', '<%= divOtherStateDropDown.ClientID %>');</script></td>
        </tr>
        <tr>
            <td>Zip *</td>
            <td><asp:TextBox ID="txtZip" runat="server" MaxLength="10" />
                <asp:RequiredFieldValidator ID="regtxtZip" runat="server" ControlToValidate="txtZip" ErrorMessage="Please enter zip." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtZip" runat="server" TargetControlID="regtxtZip" /></td>
        </tr>
        <tr>
            <td>Phone</td>
            <td>(<asp:TextBox ID="txtAreaCode" runat="server" MaxLength="3" Columns="3" />)
                <asp:TextBox ID="txtPhone1" runat="server" MaxLength="3" Columns="3" /> -
                <asp:TextBox ID="txtPhone2" runat="server" MaxLength="4" Columns="4" />
                <asp:CustomValidator ID="custxtPhone2" runat="server" ErrorMessage="Please enter a complete phone number." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqPhone2" runat="server" TargetControlID="custxtPhone2" /></td>
        </tr>
        <tr>
            <td>Office Fax</td>
            <td>(<asp:TextBox ID="txtOfficeFaxAreaCode" runat="server" MaxLength="3" Columns="3" />)
                <asp:TextBox ID="txtOfficeFaxPhone1" runat="server" MaxLength="3" Columns="3" /> -
                <asp:TextBox ID="txtOfficeFaxPhone2" runat="server" MaxLength="4" Columns="4" />
                <asp:CustomValidator ID="custtxtFax" runat="server" ErrorMessage="Please enter a complete fax number." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtFax" runat="server" TargetControlID="custtxtFax" /></td>
        </tr>
        <tr>
            <td>Email</td>
            <td><asp:TextBox ID="txtEmailAddress" runat="server" MaxLength="100" />
                <asp:RegularExpressionValidator ID="regEmailAddressCheck" runat="server" ControlToValidate="txtEmailAddress" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Please enter a valid email address." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtEmailAddressCheck" runat="server" TargetControlID="regEmailAddressCheck" /></td>
        </tr>
        <tr>
            <td>Delivery Fee *</td>
            <td><asp:TextBox ID="txtDeliveryFee" runat="server" MaxLength="10" />
                <asp:RequiredFieldValidator ID="reqtxtDeliveryFee" runat="server" ControlToValidate="txtDeliveryFee" ErrorMessage="Please enter delivery fee." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vallCallDeliveryFee" runat="server" TargetControlID="reqtxtDeliveryFee" />
                <asp:RegularExpressionValidator ID="regDeliveryFee" runat="server" ControlToValidate="txtDeliveryFee" ValidationExpression="^\d+(\.\d{1,4})?$" ErrorMessage="Please enter a valid delivery fee." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="regDeliveryFee" /></td>
        </tr>
        <tr>
            <td>Tax Rate (%) *</td>
            <td><asp:TextBox ID="txtTaxRate" runat="server" MaxLength="8" />
                <asp:RequiredFieldValidator ID="reqtxtTaxRate" runat="server" ControlToValidate="txtTaxRate" ErrorMessage="Please enter tax rate." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtTaxRate" runat="server" TargetControlID="reqtxtTaxRate" />
                <asp:RegularExpressionValidator ID="regTaxCheck" runat="server" ControlToValidate="txtTaxRate" ValidationExpression="^\d+(\.\d{1,4})?$" ErrorMessage="Please enter a valid tax rate." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallTaxCheck" runat="server" TargetControlID="regTaxCheck" />
                <asp:RangeValidator ID="rangtxtTaxRate" runat="server" ControlToValidate="txtTaxRate" Type="Double" MinimumValue="0" MaximumValue="100" ErrorMessage="Tax rate must be between 0 and 100." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallRangtxtTaxRate" runat="server" TargetControlID="rangtxtTaxRate" /></td>
        </tr>
        <tr>
            <td>Destination Type *</td>
            <td><asp:DropDownList ID="ddlLocationType" runat="server" />
                <asp:RequiredFieldValidator ID="regLocationType" runat="server" ControlToValidate="ddlLocationType" InitialValue="0" ErrorMessage="Please select destination type." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallLocationType" runat="server" TargetControlID="regLocationType" /></td>
        </tr>
        <tbody id="tbRental">
        <tr>
            <td>Destination Category</td>
            <td><asp:DropDownList ID="ddlLocationCategory" runat="server" />
                <asp:RequiredFieldValidator ID="rfvLocationCategory" runat="server" ControlToValidate="ddlLocationCategory" InitialValue="0" ErrorMessage="Please select destination category." Display="None" ValidationGroup="Rental" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcsLocationCategory" runat="server" TargetControlID="rfvLocationCategory" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="chkProvidedBy" runat="server" Text="Provided By" /></td>
            <td><asp:TextBox ID="txtProvidedBy" runat="server" TextMode="MultiLine" Rows="2" Columns="50" />
                <asp:RequiredFieldValidator ID="reqProvidedBy" runat="server" ControlToValidate="txtProvidedBy" ErrorMessage="Please enter provided by." Display="None" ValidationGroup="Rental" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valreqProvidedBy" runat="server" TargetControlID="reqProvidedBy" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="chkAndTtsAffiliates" runat="server" Text="And Its Affiliates" /></td>
            <td><asp:TextBox ID="txtAndTtsAffiliates" runat="server" TextMode="MultiLine" Rows="2" Columns="50" />
                <asp:RequiredFieldValidator ID="reqtxtAndTtsAffiliates" runat="server" ControlToValidate="txtAndTtsAffiliates" ErrorMessage="Please enter and its affiliates." Display="None" ValidationGroup="Rental" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valcalreqtxtAndTtsAffiliates" runat="server" TargetControlID="reqtxtAndTtsAffiliates" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="chkCompanyName" runat="server" Text="Company Name" /></td>
            <td><asp:TextBox ID="txtCompanyName" runat="server" TextMode="MultiLine" Rows="2" Columns="50" />
                <asp:RequiredFieldValidator ID="reqCompanyName" runat="server" ControlToValidate="txtCompanyName" ErrorMessage="Please enter company name." Display="None" ValidationGroup="Rental" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valreqCompanyName" runat="server" TargetControlID="reqCompanyName" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="chkComplaints" runat="server" Text="Complaints" /></td>
            <td><asp:TextBox ID="txtComplaints" runat="server" TextMode="MultiLine" Rows="2" Columns="50" />
                <asp:RequiredFieldValidator ID="reqComplaints" runat="server" ControlToValidate="txtComplaints" ErrorMessage="Please enter complaints." Display="None" ValidationGroup="Rental" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valComplaints" runat="server" TargetControlID="reqComplaints" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="chkEquipmentThrough" runat="server" Text="Equipment Through" /></td>
            <td><asp:TextBox ID="txtEquipmentThrough" runat="server" TextMode="MultiLine" Rows="2" Columns="50" />
                <asp:RequiredFieldValidator ID="reqtxtEquipmentThrough" runat="server" ControlToValidate="txtEquipmentThrough" ErrorMessage="Please enter equipment through." Display="None" ValidationGroup="Rental" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valcalreqtxtEquipmentThrough" runat="server" TargetControlID="reqtxtEquipmentThrough" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:CheckBox ID="chkTwentyFourBySevenAvailable" runat="server" Text="Available 24/7" />
                <asp:CheckBox ID="chckDisplayOnReservationPortals" runat="server" Text="Display on reservation portals" /></td>
        </tr>
        </tbody>
        <tr>
            <td>Contact Name</td>
            <td><asp:TextBox ID="txtContactName" runat="server" MaxLength="100" /></td>
        </tr>
        <tr>
            <td>Contact Email</td>
            <td><asp:TextBox ID="txtContactPersonEmail" runat="server" MaxLength="100" />
                <asp:RegularExpressionValidator ID="reqCheckContactPersonEmail" runat="server" ControlToValidate="txtContactPersonEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Please enter a valid contact email address." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCheckContactPersonEmail" runat="server" TargetControlID="reqCheckContactPersonEmail" /></td>
        </tr>
        <tr>
            <td>Contact Cell Phone</td>
            <td>(<asp:TextBox ID="txtContactPersonCellAreaCode" runat="server" MaxLength="3" Columns="3" />)
                <asp:TextBox ID="txtContactPersonCellPhone1" runat="server" MaxLength="3" Columns="3" /> -
                <asp:TextBox ID="txtContactPersonCellPhone2" runat="server" MaxLength="4" Columns="4" />
                <asp:CustomValidator ID="custxtContactPersonCellPhone2" runat="server" ErrorMessage="Please enter a complete cell phone number." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valcustxtContactPersonCellPhone2" runat="server" TargetControlID="custxtContactPersonCellPhone2" /></td>
        </tr>
        <tr>
            <td>Description</td>
            <td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="4" Columns="50" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
        </tr>
    </table>
    <script type="text/javascript">
        // Shows the rental-only fields when the destination type is Rental Site.
        function LocationChange() {
            document.getElementById('tbRental').style.display = document.getElementById('<%= ddlLocationType.ClientID %>').value == '1' ? '' : 'none';
        }
        LocationChange();
    </script>
</asp:Content>
