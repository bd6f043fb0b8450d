<%@ Page Title="Security Question" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="SetSecurityQuestion.aspx.cs" Inherits="LANVOLIO.UI.SetSecurityQuestion" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Security Question</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Security Question</td>
            <td><asp:DropDownList ID="ddlSecurityQues" runat="server" />
                <asp:RequiredFieldValidator ID="regddlSecurityQues" runat="server" ControlToValidate="ddlSecurityQues" InitialValue="0" ErrorMessage="Please select security question." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCallSecurityQues" runat="server" TargetControlID="regddlSecurityQues" /></td>
        </tr>
        <tr>
            <td>Answer</td>
            <td><asp:TextBox ID="txtAnswer" runat="server" />
                <asp:RequiredFieldValidator ID="regtxtAnswer" runat="server" ControlToValidate="txtAnswer" ErrorMessage="Please enter answer." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtAnswer" runat="server" TargetControlID="regtxtAnswer" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" /></td>
        </tr>
    </table>
</asp:Content>
