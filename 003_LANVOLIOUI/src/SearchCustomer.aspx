<%@ Page Title="Search Payor" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="SearchCustomer.aspx.cs" Inherits="LANVOLIO.UI.SearchCustomer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script src="Scripts/fields.js" type="text/javascript"></script>
    <script src="Scripts/suggest.js" type="text/javascript"></script>
    <asp:HiddenField ID="hdnFor" runat="server" />
    <h1>Search Payor</h1>
    <asp:UpdatePanel ID="upRateInformation" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>Search</td>
                    <td><asp:TextBox ID="txtSearchText" runat="server" list="payorNames" oninput="Suggest(this, 'SearchCustomer.aspx/BindAutoComplete')" /><datalist id="payorNames"></datalist>
                        <asp:CustomValidator ID="custtxtSearchText" runat="server" ControlToValidate="txtSearchText" ClientValidationFunction="ValidateSearchText" ErrorMessage="Please enter at least two characters." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valcusttxtSearchText" runat="server" TargetControlID="custtxtSearchText" /></td>
                    <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                        <asp:Button ID="btnAddQuickCustomer" runat="server" Text="Quick Add Payor" OnClick="btnAddQuickCustomer_Click" CausesValidation="false" />
                        <asp:HyperLink ID="hypAddNewCustomer" runat="server" Text="Add New Payor" /></td>
                </tr>
            </table>
            <asp:ListView ID="lvSearchCustomer" runat="server" OnItemDataBound="lvSearchCustomer_ItemDataBound" OnPreRender="lvSearchCustomer_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th>ID</th>
                            <th>Payor Name</th>
                            <th>Alternate Name</th>
                            <th>Operators</th>
                            <th>Occupants</th>
                            <th>Billing Address</th>
                            <th>Shipping Address</th>
                            <th>Cell</th>
                            <th>Blacklisted</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><a href="#" onclick="closeWindow(<%# Eval("ID") %>); return false;"><%# Eval("ID") %></a></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("CustomerName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("AlternateName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("OperatorList")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("OccupantList")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("BillAddress")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("ShipAddress")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("CellNumber")) %></td>
                        <td><%# Convert.ToBoolean(Eval("IsBlacklisted") ?? false) ? "Yes" : "" %></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No payors found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upRateInformation">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
    <script type="text/javascript">
        // Hands the chosen payor's ID to the page that opened this popup, then closes it.
        function closeWindow(id) {
            var opener = window.opener || (window.parent !== window ? window.parent : null);
            if (opener && opener.SetCustomer) {
                opener.SetCustomer(id, document.getElementById('<%= hdnFor.ClientID %>').value);
            }
            window.close();
        }
    </script>
</asp:Content>
