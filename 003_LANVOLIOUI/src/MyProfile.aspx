<%@ Page Title="My Profile" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="MyProfile.aspx.cs" Inherits="LANVOLIO.UI.MyProfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>My Profile</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>First Name</td>
            <td><asp:TextBox ID="txtFirstName" runat="server" />
                <asp:RequiredFieldValidator ID="regtxtFirstName" runat="server" ControlToValidate="txtFirstName" ErrorMessage="Please enter first name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallFirstName" runat="server" TargetControlID="regtxtFirstName" /></td>
        </tr>
        <tr>
            <td>Last Name</td>
            <td><asp:TextBox ID="txtLastName" runat="server" />
                <asp:RequiredFieldValidator ID="regtxtLastName" runat="server" ControlToValidate="txtLastName" ErrorMessage="Please enter last name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallLastName" runat="server" TargetControlID="regtxtLastName" /></td>
        </tr>
        <tr>
            <td>Email</td>
            <td><asp:TextBox ID="txtEmailAddress" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
        </tr>
    </table>
</asp:Content>
