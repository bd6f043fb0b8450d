<%@ Page Title="Compors" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListCompors.aspx.cs" Inherits="LANVOLIO.UI.ListCompors" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Compors</h1>
    <asp:UpdatePanel ID="upCompor" runat="server">
        <ContentTemplate>
            <div>
                <asp:TextBox ID="txtSearchText" runat="server" />
                <asp:RequiredFieldValidator ID="reqtxtSearchText" runat="server" ControlToValidate="txtSearchText" ValidationGroup="Search" ErrorMessage="Please enter search text." Display="None" />
                <ajaxToolkit:ValidatorCalloutExtender ID="valtxtSearchText" runat="server" TargetControlID="reqtxtSearchText" />
                <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" ValidationGroup="Search" />
                <asp:Button ID="btnCreateCompor" runat="server" Text="Add Compor" OnClick="btnCreateCompor_Click" CausesValidation="false" />
                <asp:Button ID="btnSubmit" runat="server" Text="Save InActive" OnClick="btnSubmit_Click" CausesValidation="false" />
            </div>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvCompors" runat="server" DataSourceID="odsCompor" OnItemDataBound="lvCompors_ItemDataBound" OnPreRender="lvCompors_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortFullName" runat="server" Text="Name" CommandName="CustomSort" CommandArgument="FirstName" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkSortAssociatedCompanyName" runat="server" Text="Associated Company" CommandName="CustomSort" CommandArgument="AssociatedCompanyName" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th>Accounts</th>
                            <th>User Access</th>
                            <th id="tdInActiveHeader" runat="server" visible="false"><asp:LinkButton ID="lnkSortInActive" runat="server" Text="InActive" CommandName="CustomSort" CommandArgument="InActive" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th>Order History</th>
                            <th>Edit</th>
                            <th>Delete</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpCompor" runat="server" PageSize="10">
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
                        <td><%# HttpUtility.HtmlEncode(Eval("FullName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("AssociatedCompanyName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("AccountName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("UserAccessLevelText")) %></td>
                        <td id="tdInActiveCompor" runat="server" visible="false"><asp:CheckBox ID="chkCompor" runat="server" data-ComporID='<%# Eval("ComporID") %>' /></td>
                        <td><asp:HyperLink ID="hypHistory" runat="server" Text="History" /></td>
                        <td><asp:HyperLink ID="hypEdit" runat="server" Text="Edit" /></td>
                        <td><asp:ImageButton ID="imgbtnDelete" runat="server" AlternateText="Delete" CommandName="CustomDelete" CommandArgument='<%# Eval("ComporID") %>'
                            OnCommand="Custom_Command" OnClientClick="return confirm('Are you sure you want to delete this compor?');" CausesValidation="false" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No records found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsCompor" runat="server" TypeName="LANVOLIO.UI.ListCompors" SelectMethod="GetComporData" SelectCountMethod="GetTotalRowCount"
                EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsCompor_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="searchText" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upCompor">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
