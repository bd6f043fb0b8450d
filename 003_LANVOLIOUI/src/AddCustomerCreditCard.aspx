<%@ Page Title="Add Credit Card" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="AddCustomerCreditCard.aspx.cs" Inherits="LANVOLIO.UI.AddCustomerCreditCard" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // Lists the payor's cards again on the payor page that opened this window, then closes it.
        function closeWindow() {
            if (window.opener && !window.opener.closed) { var b = window.opener.document.getElementById('ctl00_cphContent_btnRefreshCreditCardData'); if (b) b.click(); }
            window.close();
        }
    </script>
    <h1>Add Credit Card</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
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
                <ajaxToolkit:ValidatorCalloutExtender ID="valcalreqtxtLastName" runat="server" TargetControlID="reqtxtLastName" /></td>
        </tr>
        <tr>
            <td>Phone</td>
            <td>(<asp:TextBox ID="txtPhoneAreaCode" runat="server" Width="40" MaxLength="3" />)
                <asp:TextBox ID="txtPhone1" runat="server" Width="40" MaxLength="3" /> -
                <asp:TextBox ID="txtPhone2" runat="server" Width="50" MaxLength="4" /></td>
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
                    <td><asp:DropDownList ID="ddlCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged" CausesValidation="false">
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
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtCreditCardNumber" runat="server" TargetControlID="reqtxtCreditCardNumber" /></td>
        </tr>
        <tr>
            <td>CVV</td>
            <td><asp:TextBox ID="txtCSV" runat="server" Width="50" MaxLength="4" /></td>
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
    <div>
        <asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" />
        <input type="button" value="Close" onclick="window.close();" />
    </div>
</asp:Content>
