<%@ Page Title="Accessory Type" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddAccessoryType.aspx.cs" Inherits="LANVOLIO.UI.AddAccessoryType" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Accessory Type Name</td>
            <td><asp:TextBox ID="txtAccessoryTypeName" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtAccessoryTypeName" runat="server" ControlToValidate="txtAccessoryTypeName" ErrorMessage="Please enter accessory type name." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalreqtxtAccessoryTypeName" runat="server" TargetControlID="reqtxtAccessoryTypeName" />
                <asp:CustomValidator ID="custxtAccessoryTypeName" runat="server" ControlToValidate="txtAccessoryTypeName" OnServerValidate="cusCustom_ServerAccessoryTypeNameValidate" ErrorMessage="Accessory type name already exists." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalcustxtAccessoryTypeName" runat="server" TargetControlID="custxtAccessoryTypeName" /></td>
        </tr>
        <tr>
            <td>Description</td>
            <td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
        </tr>
    </table>
</asp:Content>
