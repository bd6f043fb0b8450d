<%@ Page Title="Destination Category" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddLocationCategory.aspx.cs" Inherits="LANVOLIO.UI.AddLocationCategory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Category Name *</td>
            <td><asp:TextBox ID="txtLocationCategory" runat="server" MaxLength="100" />
                <asp:RequiredFieldValidator ID="reqLocationCategory" runat="server" ControlToValidate="txtLocationCategory" ErrorMessage="Please enter category name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceLocationCategory" runat="server" TargetControlID="reqLocationCategory" />
                <asp:CustomValidator ID="cvLocationCategory" runat="server" ControlToValidate="txtLocationCategory" ErrorMessage="Category name already exists." Display="None" OnServerValidate="cvLocationCategory_ServerValidate" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vceLocationCategoryDuplication" runat="server" TargetControlID="cvLocationCategory" /></td>
        </tr>
        <tr>
            <td>Description</td>
            <td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="4" Columns="40" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
        </tr>
    </table>
</asp:Content>
