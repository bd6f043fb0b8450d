<%@ Page Title="Pick-up Location Devices" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="CustomerPickupInstructionDeviceConfiguration.aspx.cs" Inherits="LANVOLIO.UI.CustomerPickupInstructionDeviceConfiguration" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upDeviceType" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="hdnDestinationID" runat="server" />
            <asp:HiddenField ID="hdnPickupLocationID" runat="server" />
            <h1><asp:Label ID="lblHeader" runat="server" /></h1>
            <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:Repeater ID="rptDeviceType" runat="server" OnItemCommand="rptDeviceType_ItemCommand">
                <HeaderTemplate>
                    <table class="grid">
                        <tr><th>Device Type</th><th>Short Name</th><th>Applies</th><th></th></tr>
                </HeaderTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("DeviceTypeName") %><asp:HiddenField ID="hdnDeviceTypeID" runat="server" Value='<%# Eval("DeviceTypeID") %>' /></td>
                        <td><%# Eval("DeviceTypeShortName") %></td>
                        <td><asp:CheckBox ID="cbIsMapped" runat="server" Checked='<%# Eval("PickupLocationConfigurationID") != null %>' /></td>
                        <td><a href='AddPickupInstruction.aspx?id=<%# Eval("DeviceTypeID") %>&amp;DestinationID=<%# HttpUtility.UrlEncode(Request.QueryString["DestinationLocationID"]) %>&amp;CustomerPickupLocationID=<%# HttpUtility.UrlEncode(Request.QueryString["CustomerPickupLocationID"]) %>'>Pick-up Instruction</a></td>
                    </tr>
                </ItemTemplate>
                <FooterTemplate>
                    </table>
                </FooterTemplate>
            </asp:Repeater>
            <table id="tblNoDataFound" runat="server" visible="false">
                <tr><td>No device types found.</td></tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upDeviceType">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
</asp:Content>
