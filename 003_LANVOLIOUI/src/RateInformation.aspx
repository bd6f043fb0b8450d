<%@ Page Title="Rate Information" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="RateInformation.aspx.cs" Inherits="LANVOLIO.UI.RateInformation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Rate Information</h2>
    <asp:UpdatePanel ID="upRateInformation" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>Device Type</td>
                    <td><asp:DropDownList ID="ddlDeviceType" runat="server" />
                        <asp:RequiredFieldValidator ID="reqddlDeviceType" runat="server" ControlToValidate="ddlDeviceType" InitialValue="0" ErrorMessage="Please select device type." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valcalddlDeviceType" runat="server" TargetControlID="reqddlDeviceType" /></td>
                </tr>
                <tr>
                    <td>Location</td>
                    <td><asp:DropDownList ID="ddlLocation" runat="server" />
                        <asp:RequiredFieldValidator ID="reqddlLocation" runat="server" ControlToValidate="ddlLocation" InitialValue="0" ErrorMessage="Please select location." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valcalddlLocation" runat="server" TargetControlID="reqddlLocation" /></td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></td>
                </tr>
            </table>
            <asp:ListView ID="lvBilling" runat="server" OnPreRender="lvBilling_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr><th>Rate</th><th>Description</th><th>Regular Price</th><th>Comp Price</th></tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("ItemName") %></td>
                        <td><%# Eval("Description") %></td>
                        <td><%# Eval("RegularPrice", "{0:0.00}") %></td>
                        <td><%# Eval("CompPrice", "{0:0.00}") %></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No rates found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upRateInformation">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
