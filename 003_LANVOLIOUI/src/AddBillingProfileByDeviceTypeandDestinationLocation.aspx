<%@ Page Title="Add Billing Profile Detail" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddBillingProfileByDeviceTypeandDestinationLocation.aspx.cs" Inherits="LANVOLIO.UI.AddBillingProfileByDeviceTypeandDestinationLocation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { if (url) { window.location.href = url; } else { history.back(); } }
    </script>
    <h1><asp:Label ID="lblHeader" runat="server" Text="Add Billing Profile Detail" /></h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Device</td>
            <td><asp:TextBox ID="txtDeviceName" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td>Item Name</td>
            <td><asp:TextBox ID="txtItemName" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td>From Hours</td>
            <td><asp:TextBox ID="txtFromHours" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td>To Hours</td>
            <td><asp:TextBox ID="txtToHours" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td>Description</td>
            <td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" />
                <asp:RequiredFieldValidator ID="reqtxtDescription" runat="server" ControlToValidate="txtDescription" ErrorMessage="Please enter description." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtDesctiption" runat="server" TargetControlID="reqtxtDescription" /></td>
        </tr>
        <tr>
            <td>Regular Price</td>
            <td><asp:TextBox ID="txtRegularPrice" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtRegularPrice" runat="server" ControlToValidate="txtRegularPrice" ErrorMessage="Please enter regular price." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtRegularPrice" runat="server" TargetControlID="reqtxtRegularPrice" />
                <asp:RegularExpressionValidator ID="regRegularPrice" runat="server" ControlToValidate="txtRegularPrice" ValidationExpression="^\d+(\.\d{1,4})?$" ErrorMessage="Please enter a valid regular price." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallRegularPrice" runat="server" TargetControlID="regRegularPrice" /></td>
        </tr>
        <tr>
            <td>Comp Price</td>
            <td><asp:TextBox ID="txtCompPrice" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtCompPrice" runat="server" ControlToValidate="txtCompPrice" ErrorMessage="Please enter comp price." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtCompPrice" runat="server" TargetControlID="reqtxtCompPrice" />
                <asp:RegularExpressionValidator ID="regCompPrice" runat="server" ControlToValidate="txtCompPrice" ValidationExpression="^\d+(\.\d{1,4})?$" ErrorMessage="Please enter a valid comp price." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCompPrice" runat="server" TargetControlID="regCompPrice" /></td>
        </tr>
        <tr>
            <td>Reward Points</td>
            <td><asp:TextBox ID="txtRewardsPoint" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtRewardsPoint" runat="server" ControlToValidate="txtRewardsPoint" ErrorMessage="Please enter reward points." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtRewardsPoint" runat="server" TargetControlID="reqtxtRewardsPoint" /></td>
        </tr>
        <tr>
            <td>Enabled</td>
            <td><asp:DropDownList ID="ddlEnabled" runat="server">
                    <asp:ListItem Value="1" Text="Yes" />
                    <asp:ListItem Value="0" Text="No" />
                </asp:DropDownList></td>
        </tr>
        <tr>
            <td>Type</td>
            <td><asp:DropDownList ID="ddlBillingProfiletype" runat="server">
                    <asp:ListItem Value="1" Text="Regular" />
                    <asp:ListItem Value="2" Text="Extension" />
                    <asp:ListItem Value="3" Text="Bonus Day" />
                </asp:DropDownList></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:CheckBox ID="chkCustomerReservationPortal" runat="server" Text="Show on the reservation portal" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
                <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" /></td>
        </tr>
    </table>
</asp:Content>
