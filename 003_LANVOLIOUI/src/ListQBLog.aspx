<%@ Page Title="QuickBooks Error Log" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListQBLog.aspx.cs" Inherits="LANVOLIO.UI.ListQBLog" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>QuickBooks Error Log</h1>
    <asp:UpdatePanel ID="upCustomers" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>Entity Type</td>
                    <td><asp:DropDownList ID="reportparameter" runat="server" AutoPostBack="true" OnSelectedIndexChanged="reportparameter_SelectedIndexChanged">
                            <asp:ListItem Value="0" Text="All" />
                            <asp:ListItem Value="1" Text="Customer" />
                            <asp:ListItem Value="2" Text="Company" />
                            <asp:ListItem Value="3" Text="Order" />
                            <asp:ListItem Value="4" Text="Payment" />
                        </asp:DropDownList></td>
                    <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></td>
                </tr>
            </table>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvCustomers" runat="server" DataSourceID="odsCustomer" OnItemCreated="lvCustomers_ItemCreated" OnItemDataBound="lvCustomers_ItemDataBound" OnPreRender="lvCustomers_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th>Date/Time</th>
                            <th>Error Code</th>
                            <th>Error Description</th>
                            <th>Entity ID</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpCustomers" runat="server" PageSize="10">
                            <Fields><asp:NextPreviousPagerField ShowFirstPageButton="true" ShowLastPageButton="true" /></Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("CreatedDate") %></td>
                        <td><%# Eval("ErrorCode") %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("ErrorDescription")) %></td>
                        <td><%# Eval("EntityID") %></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate><p>No errors logged.</p></EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsCustomer" runat="server" TypeName="LANVOLIO.UI.ListQBLog" SelectMethod="GetCustomerData" SelectCountMethod="GetTotalRowCount"
                EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsCustomer_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="searchText" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upCustomers">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
