<%@ Page Title="Customer List" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ReportCustomerList.aspx.cs" Inherits="LANVOLIO.UI.ReportCustomerList" %>
<%@ Register Src="~/UserControls/TopControl.ascx" TagPrefix="uc" TagName="TopControl" %>
<%@ Register Src="~/UserControls/MenuControl.ascx" TagPrefix="uc" TagName="MenuControl" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContentWide" runat="server">
    <uc:TopControl ID="ucTopControl" runat="server" />
    <uc:MenuControl ID="ucMenuControl" runat="server" />
    <h1>Customer List</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <table class="form">
        <tr>
            <td>Updated From</td>
            <td><asp:TextBox ID="txtFromDate" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtFromDate" runat="server" ControlToValidate="txtFromDate" ErrorMessage="Please enter from date." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtFromDate" runat="server" TargetControlID="reqtxtFromDate" /></td>
            <td>To</td>
            <td><asp:TextBox ID="txtToDate" runat="server" /></td>
            <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></td>
        </tr>
    </table>
    <rsweb:ReportViewer ID="rptvwrCustomerList" runat="server" Width="100%" Height="600px" ProcessingMode="Local">
        <LocalReport ReportPath="Report/CustomerList.rdlc" />
    </rsweb:ReportViewer>
</asp:Content>
