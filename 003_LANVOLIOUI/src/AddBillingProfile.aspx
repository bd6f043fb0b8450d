<%@ Page Title="Add Billing Profile" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddBillingProfile.aspx.cs" Inherits="LANVOLIO.UI.AddBillingProfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { if (url) { window.location.href = url; } else { history.back(); } }
    </script>
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Item Name</td>
            <td><asp:TextBox ID="txtItemName" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="reqtxtItemName" runat="server" ControlToValidate="txtItemName" ErrorMessage="Please enter item name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtItemName" runat="server" TargetControlID="reqtxtItemName" />
                <asp:CustomValidator ID="cvDuplicateItemName" runat="server" ControlToValidate="txtItemName" OnServerValidate="cvDuplicateItemName_ServerItemNameValidate" ErrorMessage="Item name already exists." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceDuplicateName" runat="server" TargetControlID="cvDuplicateItemName" /></td>
        </tr>
        <tr>
            <td>From Hours</td>
            <td><asp:TextBox ID="txtFromHours" runat="server" MaxLength="5" />
                <asp:RequiredFieldValidator ID="rfvFromHour" runat="server" ControlToValidate="txtFromHours" ErrorMessage="Please enter from hours." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceFromHour" runat="server" TargetControlID="rfvFromHour" /></td>
        </tr>
        <tr>
            <td>To Hours</td>
            <td><asp:TextBox ID="txtToHours" runat="server" MaxLength="5" />
                <asp:CompareValidator ID="cvHoursRange" runat="server" ControlToValidate="txtToHours" ControlToCompare="txtFromHours" Operator="GreaterThan" Type="Integer" ErrorMessage="To hours should be greater than from hours." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceHoursRange" runat="server" TargetControlID="cvHoursRange" />
                <asp:RequiredFieldValidator ID="rfvToHour" runat="server" ControlToValidate="txtToHours" ErrorMessage="Please enter to hours." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceToHour" runat="server" TargetControlID="rfvToHour" />
                <asp:CustomValidator ID="cvHoursAvailability" runat="server" ControlToValidate="txtToHours" OnServerValidate="cvHoursAvailability_ServerValidate" ErrorMessage="These hours are already in use." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceHoursAvailability" runat="server" TargetControlID="cvHoursAvailability" /></td>
        </tr>
        <tr>
            <td>Status</td>
            <td><asp:DropDownList ID="ddlBillingProfileActiveStatus" runat="server">
                    <asp:ListItem Value="1" Text="Active" />
                    <asp:ListItem Value="2" Text="Inactive" />
                </asp:DropDownList>
                <asp:RequiredFieldValidator ID="rfvddlBillingProfileActiveStatus" runat="server" ControlToValidate="ddlBillingProfileActiveStatus" ErrorMessage="Please select status." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcerfvddlBillingProfileActiveStatus" runat="server" TargetControlID="rfvddlBillingProfileActiveStatus" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
                <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" /></td>
        </tr>
    </table>
</asp:Content>
