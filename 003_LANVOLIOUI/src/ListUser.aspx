<%@ Page Title="Users" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListUser.aspx.cs" Inherits="LANVOLIO.UI.ListUser" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Users</h1>
    <asp:UpdatePanel ID="upUser" runat="server">
        <ContentTemplate>
            <div>
                <asp:TextBox ID="txtsearch" runat="server" />
                <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                <asp:Button ID="btnUser" runat="server" Text="Add User" OnClick="btnUser_Click" CausesValidation="false" />
            </div>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvUser" runat="server" DataSourceID="odsUser" OnItemDataBound="lvUser_ItemDataBound" OnPreRender="lvUser_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortEmployeeNumber" runat="server" Text="ID" CommandName="CustomSort" CommandArgument="EmployeeID" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortFullName" runat="server" Text="Name" CommandName="CustomSort" CommandArgument="FullName" OnCommand="Custom_Command" /></th>
                            <th>Parent Office</th>
                            <th>Rental Sites</th>
                            <th><asp:LinkButton ID="lnkSortUserAccess" runat="server" Text="User Access" CommandName="CustomSort" CommandArgument="UserAccess" OnCommand="Custom_Command" /></th>
                            <th>Edit</th>
                            <th>Delete</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpUser" runat="server" PageSize="10">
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
                        <td><%# Eval("EmployeeID") %></td>
                        <td><%# Eval("FullName") %></td>
                        <td><%# Eval("LocationName") %></td>
                        <td><%# Eval("MultiLocationName") %></td>
                        <td><%# Eval("UserAccess") %></td>
                        <td><asp:HyperLink ID="hypEdit" runat="server" Text="Edit" /></td>
                        <td><asp:ImageButton ID="imgbtnDelete" runat="server" AlternateText="Delete" CommandName="CustomDelete" CommandArgument='<%# Eval("EmployeeID") %>'
                            OnCommand="Custom_Command" OnClientClick="return confirm('Are you sure you want to delete this user?');" CausesValidation="false" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No records found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsUser" runat="server" TypeName="LANVOLIO.UI.ListUser" SelectMethod="GetUserData" SelectCountMethod="GetTotalRowCount"
                EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsUser_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="searchText" Type="String" />
                    <asp:Parameter Name="parentLocationIDs" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upUser">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
