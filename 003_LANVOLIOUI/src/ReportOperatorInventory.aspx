<%@ Page Title="Operator Inventory" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ReportOperatorInventory.aspx.cs" Inherits="LANVOLIO.UI.ReportOperatorInventory" %>
<%@ Register Src="~/UserControls/TopControl.ascx" TagPrefix="uc" TagName="TopControl" %>
<%@ Register Src="~/UserControls/MenuControl.ascx" TagPrefix="uc" TagName="MenuControl" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContentWide" runat="server">
    <uc:TopControl ID="ucTopControl" runat="server" />
    <uc:MenuControl ID="ucMenuControl" runat="server" />
    <h1>Operator Inventory</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:UpdatePanel ID="upCustomerOperator" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>Customer</td>
                    <td><asp:DropDownList ID="ddlCustomer" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCustomer_SelectedIndexChanged" /></td>
                    <td>Operator</td>
                    <td><asp:DropDownList ID="ddlOperator" runat="server" /></td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
    <rsweb:ReportViewer ID="rptvwrOperatorInventory" runat="server" Width="100%" Height="600px" ProcessingMode="Local">
        <LocalReport ReportPath="Report/OperatorInventory.rdlc" />
    </rsweb:ReportViewer>
</asp:Content>
