<%@ Page Title="Search Account" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="SearchCompany.aspx.cs" Inherits="LANVOLIO.UI.SearchCompany" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script src="Scripts/fields.js" type="text/javascript"></script>
    <h1>Search Account</h1>
    <asp:UpdatePanel ID="upRateInformation" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>Search</td>
                    <td><asp:TextBox ID="txtSearchText" runat="server" />
                        <asp:CustomValidator ID="custtxtSearchText" runat="server" ControlToValidate="txtSearchText" ClientValidationFunction="ValidateSearchText" ErrorMessage="Please enter at least two characters." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valcusttxtSearchText" runat="server" TargetControlID="custtxtSearchText" /></td>
                    <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></td>
                </tr>
            </table>
            <asp:ListView ID="lvSearchCompany" runat="server" OnPreRender="lvSearchCompany_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th>ID</th>
                            <th>Account Name</th>
                            <th>Address</th>
                            <th>Tax Rate</th>
                            <th>PO Number</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("ID") %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("AccountName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("Address")) %></td>
                        <td><%# Eval("TaxRate") %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("PONumber")) %></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No accounts found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upRateInformation">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
