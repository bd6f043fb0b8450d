<%@ Page Title="Accounts" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListAccount.aspx.cs" Inherits="LANVOLIO.UI.ListAccount" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Accounts</h1>
    <asp:UpdatePanel ID="upAccount" runat="server">
        <ContentTemplate>
            <div>
                <asp:TextBox ID="txtSearchText" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtSearchText" runat="server" ControlToValidate="txtSearchText" ValidationGroup="Search" ErrorMessage="Please enter search text." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtSearchText" runat="server" TargetControlID="reqtxtSearchText" />
                <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" ValidationGroup="Search" />
                <asp:Button ID="btnCreateAccount" runat="server" Text="Add Account" OnClick="btnCreateAccount_Click" CausesValidation="false" />
            </div>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvAccount" runat="server" DataSourceID="odsAccount" OnItemDataBound="lvAccount_ItemDataBound" OnPreRender="lvAccount_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortAccount" runat="server" Text="Account Name" CommandName="CustomSort" CommandArgument="AccountName" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th>Email</th>
                            <th>Phone</th>
                            <th>Edit</th>
                            <th>Delete</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpAccount" runat="server" PageSize="10">
                            <Fields>
                                <asp:NextPreviousPagerField ButtonType="Button" ShowFirstPageButton="true" ShowNextPageButton="false" ShowPreviousPageButton="true" />
                                <asp:NumericPagerField ButtonType="Button" />
                                <asp:NextPreviousPagerField ButtonType="Button" ShowLastPageButton="true" ShowNextPageButton="true" ShowPreviousPageButton="false" />
                            </Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# HttpUtility.HtmlEncode(Eval("AccountName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("Email")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("Phone")) %></td>
                        <td><asp:HyperLink ID="hypEdit" runat="server" Text="Edit" /></td>
                        <td><asp:ImageButton ID="imgbtnDelete" runat="server" AlternateText="Delete" CommandName="CustomDelete" CommandArgument='<%# Eval("ID") %>'
                            OnCommand="Custom_Command" OnClientClick="return confirm('Are you sure you want to delete this account?');" CausesValidation="false" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No records found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsAccount" runat="server" TypeName="LANVOLIO.UI.ListAccount" SelectMethod="GetAccountData" SelectCountMethod="GetTotalRowCount"
                EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsAccount_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="searchText" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upAccount">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
