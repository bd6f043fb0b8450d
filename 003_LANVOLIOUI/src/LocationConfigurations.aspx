<%@ Page Title="Location Configurations" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="LocationConfigurations.aspx.cs" Inherits="LANVOLIO.UI.LocationConfigurations" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Location Configurations</h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:UpdatePanel ID="upLocationConfig" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>Parent Location *</td>
                    <td><asp:DropDownList ID="ddlParentLocation" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlParentLocation_SelectedIndexChanged" />
                        <asp:RequiredFieldValidator ID="regddlParentLocation" runat="server" ControlToValidate="ddlParentLocation" InitialValue="0" ErrorMessage="Please select parent location." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCallParentLocation" runat="server" TargetControlID="regddlParentLocation" />
                        <asp:CheckBox ID="chkGenerate" runat="server" Text="Generate / accept bonus day" /></td>
                </tr>
                <tr>
                    <td>Rental Site</td>
                    <td><asp:DropDownList ID="ddlRentalLocation" runat="server" />
                        <asp:Button ID="btnSelectSite" runat="server" Text="Add Site" OnClick="btnSelectSite_Click" /></td>
                </tr>
            </table>
            <asp:Repeater ID="rptLocationConfiguration" runat="server" OnItemCommand="rptLocationConfiguration_ItemCommand">
                <HeaderTemplate>
                    <table class="grid">
                        <tr><th>Rental Site</th><th>Generate / accept bonus day</th><th></th></tr>
                </HeaderTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("LocationName") %><asp:HiddenField ID="hdnLocationID" runat="server" Value='<%# Eval("ID") %>' /></td>
                        <td><asp:CheckBox ID="chkIsGenerateAcceptBonusDay" runat="server" Checked='<%# Eval("IsGenerateAcceptBonusDay") %>' /></td>
                        <td><asp:LinkButton ID="lnkRemove" runat="server" Text="Remove" CommandName="Delete" CommandArgument='<%# Eval("ID") %>' CausesValidation="false" /></td>
                    </tr>
                </ItemTemplate>
                <FooterTemplate>
                    </table>
                </FooterTemplate>
            </asp:Repeater>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upLocationConfig">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
</asp:Content>
