<%@ Page Title="Add User" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddUser.aspx.cs" Inherits="LANVOLIO.UI.AddUser" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { window.location.href = url || 'ListUser.aspx'; }
    </script>
    <asp:HiddenField ID="hdnLastParentOffice" runat="server" />
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <div>
        <span id="spanResetPassword" runat="server" visible="false"><asp:Button ID="btnResetPassword" runat="server" Text="Reset Password" OnClick="btnResetPassword_Click" CausesValidation="false" /></span>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    </div>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>First Name</td>
            <td><asp:TextBox ID="txtFirstName" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtFirstName" runat="server" ControlToValidate="txtFirstName" ErrorMessage="Please enter first name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtFirstName" runat="server" TargetControlID="reqtxtFirstName" /></td>
        </tr>
        <tr>
            <td>Last Name</td>
            <td><asp:TextBox ID="txtLastName" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtLastName" runat="server" ControlToValidate="txtLastName" ErrorMessage="Please enter last name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="reqtxtLastName" /></td>
        </tr>
        <tr>
            <td>Email</td>
            <td><asp:TextBox ID="txtEmailAddress" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtEmailAddress" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="Please enter email." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtEmailAddress" runat="server" TargetControlID="reqtxtEmailAddress" />
                <asp:RegularExpressionValidator ID="regEmailAddressCheck" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="Please enter a valid email." Display="None"
                    ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtEmailAddressCheck" runat="server" TargetControlID="regEmailAddressCheck" />
                <asp:CustomValidator ID="custxtEmailAddress" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="This email address is already in use." Display="None"
                    OnServerValidate="cusCustom_ServerEmailAddressValidate" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallEmailAddress" runat="server" TargetControlID="custxtEmailAddress" /></td>
        </tr>
    </table>
    <asp:UpdatePanel ID="upUser" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>User Access Level</td>
                    <td><asp:DropDownList ID="ddlUserAccessLevel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUserAccessLevel_SelectedIndexChanged" />
                        <asp:RequiredFieldValidator ID="reqddlUserAccessLevel" runat="server" ControlToValidate="ddlUserAccessLevel" InitialValue="0" ErrorMessage="Please select user access level." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valddlUserAccessLevel" runat="server" TargetControlID="reqddlUserAccessLevel" /></td>
                </tr>
                <tr>
                    <td>Parent Office</td>
                    <td><asp:DropDownList ID="ddlUserParentOffice" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUserParentOffice_SelectedIndexChanged" />
                        <asp:RequiredFieldValidator ID="reqddlUserParentOffice" runat="server" ControlToValidate="ddlUserParentOffice" InitialValue="0" ErrorMessage="Please select user's parent office." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valddlUserParentOffice" runat="server" TargetControlID="reqddlUserParentOffice" />
                        <asp:ListBox ID="ddlUserMultiParentOffice" runat="server" SelectionMode="Multiple" />
                        <asp:RequiredFieldValidator ID="reqddlUserMultiParentOffice" runat="server" ControlToValidate="ddlUserMultiParentOffice" InitialValue="0" Enabled="false" ErrorMessage="Please select user's parent office." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valddlUserMultiParentOffice" runat="server" TargetControlID="reqddlUserMultiParentOffice" /></td>
                </tr>
                <tr>
                    <td>GPS Enabled</td>
                    <td><asp:DropDownList ID="ddlIsGPSEnable" runat="server">
                            <asp:ListItem Text="Yes" Value="Yes" />
                            <asp:ListItem Text="No" Value="No" Selected="True" />
                        </asp:DropDownList></td>
                </tr>
            </table>
            <div id="divRentalSite" runat="server" visible="false">
                Rental Site
                <asp:DropDownList ID="ddlRentalSiteAssignment" runat="server" />
                <asp:RequiredFieldValidator ID="reqddlRentalSiteAssignment" runat="server" ControlToValidate="ddlRentalSiteAssignment" ValidationGroup="RentalSite" ErrorMessage="Please select rental site." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallRentalSiteAssignment" runat="server" TargetControlID="reqddlRentalSiteAssignment" />
                <asp:Button ID="btnSubmitAssignment" runat="server" Text="Assign" OnClick="btnSubmitAssignment_Click" ValidationGroup="RentalSite" />
            </div>
            <div id="divAssignedSite" runat="server" visible="false">
                <asp:Repeater ID="rptRentalSiteAssignment" runat="server" OnItemDataBound="rptRentalSiteAssignment_ItemDataBound" OnItemCommand="rptRentalSiteAssignment_ItemCommand">
                    <HeaderTemplate>
                        <table class="grid">
                            <tr>
                                <th>Assigned Rental Site</th>
                                <td id="tdDeleteHeader" runat="server" visible="false">Delete</td>
                            </tr>
                    </HeaderTemplate>
                    <ItemTemplate>
                            <tr>
                                <td><%# Eval("LocationName") %></td>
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
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upUser">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
    <div><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></div>
</asp:Content>
