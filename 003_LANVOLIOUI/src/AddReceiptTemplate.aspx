<%@ Page Title="Receipt Template" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddReceiptTemplate.aspx.cs" Inherits="LANVOLIO.UI.AddReceiptTemplate" ValidateRequest="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:HiddenField ID="hdnLastParentOffice" runat="server" />
    <h1><asp:Label ID="lblHeader" runat="server" Text="Edit Receipt Template" /></h1>
    <div><asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" /></div>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Template Name</td>
            <td><asp:TextBox ID="txtTemplateName" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtFirstName" runat="server" ControlToValidate="txtTemplateName" ErrorMessage="Please enter template name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtFirstName" runat="server" TargetControlID="reqtxtFirstName" /></td>
        </tr>
        <tr>
            <td>Template</td>
            <td><asp:Button ID="btnImportDefaultReceipt" runat="server" Text="Import Default Receipt" OnClick="btnImportDefaultReceipt_Click" CausesValidation="false" /><br />
                <textarea name="taHTMLTemplate" rows="20" cols="100"><%= HttpUtility.HtmlEncode(htmlTemplateValue) %></textarea></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
        </tr>
    </table>
</asp:Content>
