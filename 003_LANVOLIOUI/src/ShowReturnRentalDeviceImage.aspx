<%@ Page Title="Returned Device" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="ShowReturnRentalDeviceImage.aspx.cs" Inherits="LANVOLIO.UI.ShowReturnRentalDeviceImage" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Returned Device of Order <span id="txtOrderId" runat="server"></span></h2>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <div id="imagDiv" runat="server">
        <asp:Image ID="RentalImage" runat="server" AlternateText="Returned device" />
        <asp:HiddenField ID="imagename" runat="server" />
        <p><asp:CheckBox ID="markasreturned" runat="server" Text="Mark device as returned" /></p>
        <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
    </div>
</asp:Content>
