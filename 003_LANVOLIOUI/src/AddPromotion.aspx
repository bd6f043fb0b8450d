<%@ Page Title="Add Promotion" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddPromotion.aspx.cs" Inherits="LANVOLIO.UI.AddPromotion" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Name</td>
            <td><asp:TextBox ID="txtName" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="reqtxtName" runat="server" ControlToValidate="txtName" ErrorMessage="Please enter promotion name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtName" runat="server" TargetControlID="reqtxtName" /></td>
        </tr>
        <tr>
            <td>Code</td>
            <td><asp:TextBox ID="txtCode" runat="server" MaxLength="50" />
                <asp:RequiredFieldValidator ID="reqtxtCode" runat="server" ControlToValidate="txtCode" ErrorMessage="Please enter promotion code." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtCode" runat="server" TargetControlID="reqtxtCode" />
                <asp:CustomValidator ID="cvCodeDuplicate" runat="server" ControlToValidate="txtCode" OnServerValidate="cvCodeDuplicate_ServerValidate" ErrorMessage="Promotion code already exists." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceCodeDuplicate" runat="server" TargetControlID="cvCodeDuplicate" /></td>
        </tr>
        <tr>
            <td>Description</td>
            <td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" />
                <asp:RequiredFieldValidator ID="reqtxtDescription" runat="server" ControlToValidate="txtDescription" ErrorMessage="Please enter description." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtDescription" runat="server" TargetControlID="reqtxtDescription" /></td>
        </tr>
        <tr>
            <td><asp:RadioButton ID="rdPercentage" runat="server" GroupName="PromotionType" Text="Percentage Off" Checked="true" /></td>
            <td><asp:DropDownList ID="ddlPercentage" runat="server" />
                <asp:RequiredFieldValidator ID="reqddlPercentage" runat="server" ControlToValidate="ddlPercentage" InitialValue="0" ErrorMessage="Please select percentage off." Display="None" Enabled="false" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valddlPercentage" runat="server" TargetControlID="reqddlPercentage" /></td>
        </tr>
        <tr>
            <td><asp:RadioButton ID="rdDollarAmount" runat="server" GroupName="PromotionType" Text="Dollar Amount" /></td>
            <td><asp:TextBox ID="txtDollarAmount" runat="server" />
                <asp:RequiredFieldValidator ID="reqDollarAmount" runat="server" ControlToValidate="txtDollarAmount" ErrorMessage="Please enter dollar amount." Display="None" Enabled="false" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valDollarAmount" runat="server" TargetControlID="reqDollarAmount" />
                <asp:RegularExpressionValidator ID="regDollarAmount" runat="server" ControlToValidate="txtDollarAmount" ValidationExpression="\d{1,9}" ErrorMessage="Please enter the dollar amount in whole dollars." Display="None" Enabled="false" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valregDollarAmount" runat="server" TargetControlID="regDollarAmount" />
                <script src="Scripts/fields.js" type="text/javascript"></script>
                <script type="text/javascript">
                    // Only the chosen kind of promotion is checked: a percentage from the list, or a dollar amount.
                    $(function () {
                        var change = function () {
                            EnableValidators('#<%= reqddlPercentage.ClientID %>', $('#<%= rdPercentage.ClientID %>').prop('checked'));
                            EnableValidators('#<%= reqDollarAmount.ClientID %>, #<%= regDollarAmount.ClientID %>', $('#<%= rdDollarAmount.ClientID %>').prop('checked'));
                        };
                        $('#<%= rdPercentage.ClientID %>, #<%= rdDollarAmount.ClientID %>').change(change);
                        change();
                    });
                </script></td>
        </tr>
        <tr>
            <td>Destination</td>
            <td><asp:DropDownList ID="ddlDestination" runat="server" /></td>
        </tr>
        <tr>
            <td>Activation Date</td>
            <td><asp:TextBox ID="txtActivationDate" runat="server" />
                <asp:RequiredFieldValidator ID="rfvActivationDate" runat="server" ControlToValidate="txtActivationDate" ErrorMessage="Please enter activation date." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceActivationDate" runat="server" TargetControlID="rfvActivationDate" /></td>
        </tr>
        <tr>
            <td>Expiration Date</td>
            <td><asp:TextBox ID="txtExpirationDate" runat="server" />
                <asp:RequiredFieldValidator ID="rfvExpirationDate" runat="server" ControlToValidate="txtExpirationDate" ErrorMessage="Please enter expiration date." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceExpirationDate" runat="server" TargetControlID="rfvExpirationDate" /></td>
        </tr>
        <tr>
            <td>Enabled</td>
            <td><asp:DropDownList ID="ddlEnabled" runat="server">
                    <asp:ListItem Value="1" Text="Yes" />
                    <asp:ListItem Value="0" Text="No" />
                </asp:DropDownList></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
                <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" /></td>
        </tr>
    </table>
</asp:Content>
