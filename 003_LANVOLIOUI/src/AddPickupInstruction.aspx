<%@ Page Title="Pickup Location Instruction" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddPickupInstruction.aspx.cs" Inherits="LANVOLIO.UI.AddPickupInstruction" ValidateRequest="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1><asp:Label ID="lblHeader" runat="server" /></h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:UpdatePanel ID="upLocationConfig" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr><td>Device Type</td><td><asp:Label ID="lbldeviceName" runat="server" /></td></tr>
                <tr><td>Pick-up Location</td><td><asp:Label ID="lblPickupLocation" runat="server" /></td></tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upLocationConfig">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
    <p>Pick-up instruction (HTML)</p>
    <textarea name="taItemPickupInstruction" rows="12" cols="80"><%= HttpUtility.HtmlEncode(itemPickupInstruction) %></textarea>
    <p><asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" /></p>
</asp:Content>
