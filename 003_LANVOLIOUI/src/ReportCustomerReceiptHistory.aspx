<%@ Page Title="Customer Receipt History" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ReportCustomerRecieptHistory.aspx.cs" Inherits="LANVOLIO.UI.ReportCustomerRecieptHistory" %>
<%@ Register Src="~/UserControls/TopControl.ascx" TagPrefix="uc" TagName="TopControl" %>
<%@ Register Src="~/UserControls/MenuControl.ascx" TagPrefix="uc" TagName="MenuControl" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContentWide" runat="server">
    <uc:TopControl ID="ucTopControl" runat="server" />
    <uc:MenuControl ID="ucMenuControl" runat="server" />
    <h1>Customer Receipt History</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Search</td>
            <td><asp:TextBox ID="txtSearchText" runat="server" /></td>
            <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></td>
        </tr>
    </table>
    <rsweb:ReportViewer ID="rptvwrCustomerRecieptHistory" runat="server" Width="100%" Height="600px" ProcessingMode="Local">
        <LocalReport ReportPath="Report/CustomerRecieptHistory.rdlc" />
    </rsweb:ReportViewer>
</asp:Content>
