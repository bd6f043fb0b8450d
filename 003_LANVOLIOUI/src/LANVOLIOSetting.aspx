<%@ Page Title="Settings" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="LANVOLIOSetting.aspx.cs" Inherits="LANVOLIO.UI.LANVOLIOSetting" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Settings</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td><asp:CheckBox ID="chckStateIssuedIDAndDriverLicenseMandatoryForCash" runat="server" Text="State-issued ID or driver licence is mandatory for cash rentals" /></td>
        </tr>
        <tr>
            <td><asp:CheckBox ID="chckStateIssuedIDAndDriverLicenseMandatoryForComp" runat="server" Text="State-issued ID or driver licence is mandatory for comp rentals" /></td>
        </tr>
        <tr>
            <td><asp:Button ID="btnSubmit" runat="server" Text="Save" OnClick="btnSubmit_Click" /></td>
        </tr>
    </table>
</asp:Content>
