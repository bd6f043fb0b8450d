<%@ Page Title="Payors" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListCustomer.aspx.cs" Inherits="LANVOLIO.UI.ListCustomer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script src="Scripts/suggest.js" type="text/javascript"></script>
    <h1>Payors</h1>
    <asp:UpdatePanel ID="upCustomers" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>Search</td>
                    <td><asp:TextBox ID="txtSearchText" runat="server" list="payorNames" oninput="Suggest(this, 'ListCustomer.aspx/BindAutoComplete')" /><datalist id="payorNames"></datalist>
                        <asp:RequiredFieldValidator ID="reqtxtSearchText" runat="server" ControlToValidate="txtSearchText" ErrorMessage="Please enter search text." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtSearchText" runat="server" TargetControlID="reqtxtSearchText" /></td>
                    <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                        <asp:Button ID="btnCreatePayor" runat="server" Text="Create Payor" OnClick="btnCreatePayor_Click" CausesValidation="false" /></td>
                </tr>
            </table>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvCustomers" runat="server" DataSourceID="odsCustomer" OnItemCreated="lvCustomers_ItemCreated"
                OnItemDataBound="lvCustomers_ItemDataBound" OnPreRender="lvCustomers_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortCustomerID" runat="server" Text="ID" CommandName="CUSTOMSORT" CommandArgument="ID" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkSortPayorName" runat="server" Text="Payor Name" CommandName="CUSTOMSORT" CommandArgument="PayorName" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkAlternateName" runat="server" Text="Alternate Name" CommandName="CUSTOMSORT" CommandArgument="AlternateName" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th>Address</th>
                            <th>Phone</th>
                            <th><asp:LinkButton ID="lnkOperatorName" runat="server" Text="Operators" CommandName="CUSTOMSORT" CommandArgument="OperatorName" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th>Occupants</th>
                            <th>History</th>
                            <th id="tdRewardsAdjuHeader" runat="server" visible="false">Rewards</th>
                            <th id="tdBlockUpBlockHeader" runat="server" visible="false">Blacklist</th>
                            <th>Edit</th>
                            <th>Delete</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpCustomers" runat="server" PageSize="10">
                            <Fields>
                                <asp:NumericPagerField />
                            </Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><asp:HyperLink ID="hypCustomerID" runat="server" Text='<%# Eval("ID") %>' /></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("PayorName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("AlternateName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("Address")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("Phone")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("OperatorList")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("OccupantList")) %></td>
                        <td><asp:HyperLink ID="hypHistory" runat="server" Text="History" /></td>
                        <td id="tdRewardsAdjuLink" runat="server" visible="false">
                            <asp:HyperLink ID="hypRewardsAdjust" runat="server" Text="Adjust" Target="_blank" NavigateUrl='<%# "CustomerRewardPoint.aspx?cid=" + Eval("ID") %>' /></td>
                        <td id="tdBlockUnblockCustomer" runat="server" visible="false">
                            <asp:HyperLink ID="BlockCustomer" runat="server" Text="Block" Visible="false" Target="_blank" rel="opener" NavigateUrl='<%# "AddCustomerToBlackList.aspx?cid=" + Eval("ID") %>' />
                            <asp:ImageButton ID="UnBlockCustomer" runat="server" AlternateText="Unblock" Visible="false" CommandName="UNBLOCKCUSTOMER" CommandArgument='<%# Eval("ID") %>' OnCommand="Custom_Command" CausesValidation="false" /></td>
                        <td><asp:HyperLink ID="hypEdit" runat="server" Text="Edit" /></td>
                        <td><asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("ID") %>' OnCommand="Custom_Command" CausesValidation="false" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <table class="grid">
                        <tr>
                            <th>ID</th>
                            <th>Payor Name</th>
                            <th>Alternate Name</th>
                            <th>Address</th>
                            <th>Phone</th>
                            <th>Operators</th>
                            <th>Occupants</th>
                            <th>History</th>
                            <th id="tdRewardsAdjuEmptyHeader" runat="server" visible="false">Rewards</th>
                            <th id="tdBlockUnBlockEmptyHeader" runat="server" visible="false">Blacklist</th>
                            <th>Edit</th>
                            <th>Delete</th>
                        </tr>
                        <tr><td colspan="12">No payors found.</td></tr>
                    </table>
                </EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsCustomer" runat="server" TypeName="LANVOLIO.UI.ListCustomer" EnablePaging="true"
                SelectMethod="GetCustomerData" SelectCountMethod="GetTotalRowCount" OnSelecting="odsCustomer_Selecting"
                MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="searchText" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upCustomers">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
