<%@ Page Title="Test Mail" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="TestMail.aspx.cs" Inherits="LANVOLIO.UI.TestMail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1><asp:Label ID="lblHeader" runat="server" Text="Test Mail" /></h1>
    <div id="divMsg" runat="server"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>From</td>
            <td><asp:TextBox ID="txtFromAddress" runat="server" />
                <asp:RequiredFieldValidator ID="reqFromAddress" runat="server" ControlToValidate="txtFromAddress" ErrorMessage="Please enter from address." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="calFromAddress" runat="server" TargetControlID="reqFromAddress" /></td>
        </tr>
        <tr>
            <td>To</td>
            <td><asp:TextBox ID="txtToAddress" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtToAddress" runat="server" ControlToValidate="txtToAddress" ErrorMessage="Please enter to address." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtToAddress" runat="server" TargetControlID="reqtxtToAddress" /></td>
        </tr>
        <tr>
            <td>Subject</td>
            <td><asp:TextBox ID="txtSubject" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtSubject" runat="server" ControlToValidate="txtSubject" ErrorMessage="Please enter subject." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtSubject" runat="server" TargetControlID="reqtxtSubject" /></td>
        </tr>
        <tr>
            <td>Body</td>
            <td><asp:TextBox ID="txtBody" runat="server" TextMode="MultiLine" Rows="6" Columns="60" />
                <asp:RequiredFieldValidator ID="reqtxtBody" runat="server" ControlToValidate="txtBody" ErrorMessage="Please enter body." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtBody" runat="server" TargetControlID="reqtxtBody" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSendMail" runat="server" Text="Send" OnClick="btnSendMail_Click" /></td>
        </tr>
    </table>
</asp:Content>
