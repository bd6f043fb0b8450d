<%@ Page Title="Add Compor" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddCompors.aspx.cs" Inherits="LANVOLIO.UI.AddCompors" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { window.location.href = url || 'ListCompors.aspx'; }
        function OrderNotificationLog(operatorId, isOperator, customerId, firstName, lastName, isCompor) {
            window.open('OrderNotificationLog.aspx?firstName=' + encodeURIComponent(firstName) + '&lastName=' + encodeURIComponent(lastName)
                + '&customerId=' + customerId + '&isOperator=' + isOperator + '&operatorId=' + operatorId + '&isCompor=' + isCompor, '_blank');
        }
    </script>
    <asp:HiddenField ID="hdnLastAssociatedCompany" runat="server" />
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <div>
        <span id="spanResetPassword" runat="server" visible="false"><asp:Button ID="btnResetPassword" runat="server" Text="Reset Password" OnClick="btnResetPassword_Click" CausesValidation="false" /></span>
        <a id="CustomerOrderNotificationLog" runat="server" href="#">Order Notification Log</a>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    </div>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>First Name</td>
            <td><asp:TextBox ID="txtFirstName" runat="server" MaxLength="50" />
                <asp:RequiredFieldValidator ID="reqtxtFirstName" runat="server" ControlToValidate="txtFirstName" ErrorMessage="Please enter first name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtFirstName" runat="server" TargetControlID="reqtxtFirstName" /></td>
        </tr>
        <tr>
            <td>Last Name</td>
            <td><asp:TextBox ID="txtLastName" runat="server" MaxLength="50" />
                <asp:RequiredFieldValidator ID="reqtxtLastName" runat="server" ControlToValidate="txtLastName" ErrorMessage="Please enter last name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="reqtxtLastName" /></td>
        </tr>
        <tr>
            <td>Email</td>
            <td><asp:TextBox ID="txtEmailAddress" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="reqtxtEmailAddress" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="Please enter email." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtEmailAddress" runat="server" TargetControlID="reqtxtEmailAddress" />
                <asp:RegularExpressionValidator ID="regEmailAddressCheck" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="Please enter a valid email." Display="None"
                    ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtEmailAddressCheck" runat="server" TargetControlID="regEmailAddressCheck" />
                <asp:CustomValidator ID="custxtEmailAddress" runat="server" ControlToValidate="txtEmailAddress" OnServerValidate="custxtEmailAddress_ServerValidate"
                    ErrorMessage="This email address is already in use." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallEmailAddress" runat="server" TargetControlID="custxtEmailAddress" /></td>
        </tr>
        <tr>
            <td>Cell</td>
            <td><div id="hidecelldiv" runat="server">
                    (<asp:TextBox ID="txtBasicCellAreaCode" runat="server" MaxLength="3" Columns="3" />)
                    <asp:TextBox ID="txtBasicCellPhone1" runat="server" MaxLength="3" Columns="3" /> -
                    <asp:TextBox ID="txtBasicCellPhone2" runat="server" MaxLength="4" Columns="4" />
                    <asp:CustomValidator ID="custxtBasicCellPhone2" runat="server" ErrorMessage="Please enter a valid cell number." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="valCallReqBasicCellPhone2" runat="server" TargetControlID="custxtBasicCellPhone2" />
                    <asp:CustomValidator ID="cusCellPhone" runat="server" ControlToValidate="txtBasicCellPhone2" OnServerValidate="cusCustom_ServerPhoneNumberValidate"
                        ErrorMessage="This cell number is already used by another compor." Display="None" />
                    <ajaxToolkit:ValidatorCalloutExtender ID="valCallcusCellPhone" runat="server" TargetControlID="cusCellPhone" />
                </div></td>
        </tr>
    </table>
    <asp:UpdatePanel ID="upCompor" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>User Access Level</td>
                    <td><asp:DropDownList ID="ddlUserAccessLevel" runat="server" />
                        <asp:RequiredFieldValidator ID="reqddlUserAccessLevel" runat="server" ControlToValidate="ddlUserAccessLevel" InitialValue="0" ErrorMessage="Please select user access level." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valddlUserAccessLevel" runat="server" TargetControlID="reqddlUserAccessLevel" /></td>
                </tr>
                <tr>
                    <td>Associated Company</td>
                    <td><asp:DropDownList ID="ddlAssociatedCompany" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAssociatedCompany_SelectedIndexChanged" />
                        <asp:RequiredFieldValidator ID="reqddlAssociatedCompany" runat="server" ControlToValidate="ddlAssociatedCompany" InitialValue="0" ErrorMessage="Please select associated company." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valddlAssociatedCompany" runat="server" TargetControlID="reqddlAssociatedCompany" /></td>
                </tr>
            </table>
            <div id="divAccountName" runat="server" visible="false">
                Account Name
                <asp:DropDownList ID="ddlAccountName" runat="server" />
                <asp:RequiredFieldValidator ID="reqddlAccountName" runat="server" ControlToValidate="ddlAccountName" ValidationGroup="AccountName" ErrorMessage="Please select account name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallAccountNameAssignment" runat="server" TargetControlID="reqddlAccountName" />
                <asp:Button ID="btnSubmitAssignment" runat="server" Text="Assign" OnClick="btnSubmitAssignment_Click" ValidationGroup="AccountName" />
            </div>
            <div id="divAssignedAccounts" runat="server" visible="false">
                <asp:Repeater ID="rptAccountSiteAssignment" runat="server" OnItemDataBound="rptAccountSiteAssignment_ItemDataBound" OnItemCommand="rptAccountSiteAssignment_ItemCommand">
                    <HeaderTemplate>
                        <table class="grid">
                            <tr>
                                <th>Assigned Account</th>
                                <th id="tdDeleteHeader" runat="server" visible="false">Delete</th>
                            </tr>
                    </HeaderTemplate>
                    <ItemTemplate>
                            <tr>
                                <td><%# HttpUtility.HtmlEncode(Eval("AccountName")) %></td>
                                <td id="tdDeleteItem" runat="server" visible="false"><asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="Delete" CommandArgument='<%# Eval("ID") %>' CausesValidation="false" /></td>
                            </tr>
                    </ItemTemplate>
                    <FooterTemplate>
                        </table>
                    </FooterTemplate>
                </asp:Repeater>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upCompor">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
    <div><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></div>
</asp:Content>
