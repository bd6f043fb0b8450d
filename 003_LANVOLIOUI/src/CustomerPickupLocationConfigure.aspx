<%@ Page Title="Pick-up Location Configuration" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="CustomerPickupLocationConfigure.aspx.cs" Inherits="LANVOLIO.UI.CustomerPickupLocationConfigure" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Pick-up Location Configuration</h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:UpdatePanel ID="upLocationConfig" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>Pick-up Location *</td>
                    <td><asp:DropDownList ID="ddlCustomerPickupLocation" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCustomerPickupLocation_SelectedIndexChanged" CausesValidation="false" />
                        <asp:RequiredFieldValidator ID="rfCustomerPickupLocation" runat="server" ControlToValidate="ddlCustomerPickupLocation" InitialValue="0" ErrorMessage="Please select pick-up location." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallParentLocation" runat="server" TargetControlID="rfCustomerPickupLocation" /></td>
                </tr>
                <tr>
                    <td>Parent Location *</td>
                    <td><asp:DropDownList ID="ddlParentLocation" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlParentLocation_SelectedIndexChanged" CausesValidation="false" />
                        <asp:RequiredFieldValidator ID="rfvParentLocation" runat="server" ControlToValidate="ddlParentLocation" InitialValue="0" ErrorMessage="Please select parent location." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="vceParentLocation" runat="server" TargetControlID="rfvParentLocation" />
                        <asp:HiddenField ID="hdnPickupLocationID" runat="server" />
                        <asp:Button ID="btnSeeConfiguration" runat="server" Text="See Configuration" OnClick="btnSeeConfiguration_Click" /></td>
                </tr>
            </table>
            <asp:Repeater ID="rptLocationConfiguration" runat="server" OnItemCommand="rptLocationConfiguration_ItemCommand">
                <HeaderTemplate>
                    <table class="grid">
                        <tr><th>Destination</th><th>Show in back office</th><th>Show on portal</th><th></th></tr>
                </HeaderTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("LocationName") %><asp:HiddenField ID="hdnLocationID" runat="server" Value='<%# Eval("ID") %>' /></td>
                        <td><asp:CheckBox ID="cbIsMMSDisplay" runat="server" Checked='<%# Eval("MMSDisplay") %>' /></td>
                        <td><asp:CheckBox ID="cbIsPortalDisplay" runat="server" Checked='<%# Eval("PortalDisplay") %>' /></td>
                        <td><a href='CustomerPickupInstructionDeviceConfiguration.aspx?DestinationLocationID=<%# Eval("ID") %>&amp;CustomerPickupLocationID=<%# hdnPickupLocationID.Value %>'>Devices</a></td>
                    </tr>
                </ItemTemplate>
                <FooterTemplate>
                    </table>
                </FooterTemplate>
            </asp:Repeater>
            <table id="tblNoDataFound" runat="server" visible="false">
                <tr><td>No destinations found for this parent location.</td></tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upLocationConfig">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
</asp:Content>
