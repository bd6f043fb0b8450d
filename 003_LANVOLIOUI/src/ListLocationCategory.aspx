<%@ Page Title="Destination Categories" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListLocationCategory.aspx.cs" Inherits="LANVOLIO.UI.ListLocationCategory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upAccessoryType" runat="server">
        <ContentTemplate>
            <h1>Destination Categories</h1>
            <asp:Button ID="btnAddLocationCategory" runat="server" Text="Add Destination Category" OnClick="btnAddLocationCategory_Click" />
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvLocationCategory" runat="server" DataSourceID="odsLocationCategory" DataKeyNames="ID" OnPreRender="lvLocationCategory_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortName" runat="server" Text="Category Name" CommandName="CUSTOMSORT" CommandArgument="CategoryName" OnCommand="Custom_Command" /></th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <asp:DataPager ID="dpLocationCategory" runat="server" PageSize="10" class="pager">
                        <Fields>
                            <asp:NumericPagerField />
                        </Fields>
                    </asp:DataPager>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("CategoryName") %></td>
                        <td><a href='AddLocationCategory.aspx?id=<%# Eval("ID") %>'>Edit</a>
                            <asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("ID") %>' OnCommand="Custom_Command" OnClientClick="return confirm('Delete this record?');" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>No records found.</EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsLocationCategory" runat="server" TypeName="LANVOLIO.UI.ListLocationCategory" EnablePaging="true"
                SelectMethod="GetLocationCategoryData" SelectCountMethod="GetTotalRowCount" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex"
                OnSelecting="odsLocationCategory_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upAccessoryType">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
