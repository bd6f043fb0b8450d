<%@ Page Title="Company Sales Tax" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ReportCompanySalesTax.aspx.cs" Inherits="LANVOLIO.UI.ReportCompanySalesTax" %>
<%@ Register Src="~/UserControls/TopControl.ascx" TagPrefix="uc" TagName="TopControl" %>
<%@ Register Src="~/UserControls/MenuControl.ascx" TagPrefix="uc" TagName="MenuControl" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContentWide" runat="server">
    <uc:TopControl ID="ucTopControl" runat="server" />
    <uc:MenuControl ID="ucMenuControl" runat="server" />
    <h1>Company Sales Tax</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:HiddenField ID="hdnLocationIds" runat="server" />
    <table class="form">
        <tr>
            <td>From Date</td>
            <td><asp:TextBox ID="txtFromDate" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtFromDate" runat="server" ControlToValidate="txtFromDate" ErrorMessage="Please enter from date." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtFromDate" runat="server" TargetControlID="reqtxtFromDate" /></td>
            <td>To Date</td>
            <td><asp:TextBox ID="txtToDate" runat="server" /></td>
            <td>Sort By</td>
            <td><asp:DropDownList ID="ddlSortBy" runat="server">
                    <asp:ListItem Value="OrderDate" Text="Order Date" />
                    <asp:ListItem Value="CompanyName" Text="Company" />
                    <asp:ListItem Value="LocationName" Text="Destination" />
                    <asp:ListItem Value="FormatedOrderID" Text="Order #" />
                </asp:DropDownList>
                <asp:DropDownList ID="ddlSortOrder" runat="server">
                    <asp:ListItem Value="ASC" Text="Ascending" />
                    <asp:ListItem Value="DESC" Text="Descending" />
                </asp:DropDownList></td>
            <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></td>
        </tr>
    </table>
    <rsweb:ReportViewer ID="rptvwrSaleTax" runat="server" Width="100%" Height="600px" ProcessingMode="Local">
        <LocalReport ReportPath="Report/CompanySaleTax.rdlc" />
    </rsweb:ReportViewer>
</asp:Content>
