<%@ Page Title="Device Type" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddDeviceType.aspx.cs" Inherits="LANVOLIO.UI.AddDeviceType" ValidateRequest="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        // The chair pad price is required only for a device type with the chair pad property.
        function SetChairPadPriceRequired(required) {
            var validator = document.getElementById('<%= reqtxtChairPadPrice.ClientID %>');
            if (validator && typeof ValidatorEnable == 'function') { ValidatorEnable(validator, required); }
        }
        function SetDefaultSetting() { SetChairPadPriceRequired(false); }
        function SetEditSetting() { SetChairPadPriceRequired(false); }
        function SetRemoveEditSetting() { SetChairPadPriceRequired(true); }
        // Fills a text with its default template (16 terms and conditions, 19 training video, 20 rental agreement).
        function ImportDefaultTemplate(templateID, text) {
            $.ajax({ type: 'POST', url: 'AddDeviceType.aspx/ImportDefaultTemplate', contentType: 'application/json; charset=utf-8', data: JSON.stringify({ templateCodeID: templateID }) })
                .done(function (r) { document.getElementById(text).value = r.d; });
        }
    </script>
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Device Type Name</td>
            <td><asp:TextBox ID="txtDeviceTypeName" runat="server" />
                <asp:CustomValidator ID="custxtDeviceTypeName" runat="server" ControlToValidate="txtDeviceTypeName" OnServerValidate="cusCustom_ServerDeviceTypeNameValidate" ErrorMessage="Device type name already exists." Display="Dynamic" CssClass="error" /></td>
        </tr>
        <tr>
            <td>Device Type Short Name</td>
            <td><asp:TextBox ID="txtDeviceTypeShortName" runat="server" />
                <asp:CustomValidator ID="custxtDeviceTypeShortName" runat="server" ControlToValidate="txtDeviceTypeShortName" OnServerValidate="cusCustom_ServerDeviceTypeShortNameValidate" ErrorMessage="Device type short name already exists." Display="Dynamic" CssClass="error" /></td>
        </tr>
        <tr>
            <td>Device Image</td>
            <td><asp:FileUpload ID="fuDeviceImage" runat="server" />
                <asp:RequiredFieldValidator ID="rfvDeviceImage" runat="server" ControlToValidate="fuDeviceImage" ErrorMessage="Please select device image." Display="Dynamic" CssClass="error" />
                <asp:Image ID="imgDevice" runat="server" AlternateText="" /></td>
        </tr>
        <tr>
            <td>Device Properties</td>
            <td><asp:CheckBoxList ID="chkBoxListDeviceProperties" runat="server" RepeatDirection="Horizontal" /></td>
        </tr>
        <tr>
            <td>Chair Pad Price</td>
            <td><asp:TextBox ID="txtChairPadPrice" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtChairPadPrice" runat="server" ControlToValidate="txtChairPadPrice" ErrorMessage="Please enter chair pad price." Display="Dynamic" CssClass="error" Enabled="false" /></td>
        </tr>
        <tr>
            <td>Occupant Requirement</td>
            <td><asp:CheckBox ID="chkOccupantRequirement" runat="server" Text="Operator and occupant are the same" /></td>
        </tr>
        <tr>
            <td>Item Short Description</td>
            <td><textarea name="taItemShortDescription" rows="3" cols="80"><%: itemShortDescription %></textarea></td>
        </tr>
        <tr>
            <td>Item Full Description</td>
            <td><textarea name="taItemFullDescription" rows="6" cols="80"><%: itemFullDescription %></textarea></td>
        </tr>
        <tr>
            <td>Training Video Attestation</td>
            <td><asp:TextBox ID="txtItemTrainingVideoAttestation" runat="server" TextMode="MultiLine" Rows="6" Columns="80" />
                <input type="button" value="Import Default Template" onclick="ImportDefaultTemplate(19, '<%= txtItemTrainingVideoAttestation.ClientID %>')" /></td>
        </tr>
        <tr>
            <td>Rental &amp; Operating Safety Instructions</td>
            <td><asp:TextBox ID="txtItemRentalOperatingSafety" runat="server" TextMode="MultiLine" Rows="6" Columns="80" />
                <input type="button" value="Import Default Template" onclick="ImportDefaultTemplate(20, '<%= txtItemRentalOperatingSafety.ClientID %>')" /></td>
        </tr>
        <tr>
            <td>Terms &amp; Conditions</td>
            <td><asp:TextBox ID="txtItemTermsAndCondition" runat="server" TextMode="MultiLine" Rows="6" Columns="80" />
                <input type="button" value="Import Default Template" onclick="ImportDefaultTemplate(16, '<%= txtItemTermsAndCondition.ClientID %>')" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
                <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" /></td>
        </tr>
    </table>
</asp:Content>
