<%@ Page Title="Real Time Inventory Detail" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="RealTimeInventoryDetail.aspx.cs" Inherits="LANVOLIO.UI.RealTimeInventoryDetail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upUser" runat="server">
        <ContentTemplate>
            <h1>Real Time Inventory Detail</h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvRealTimeAvailableInventoryDetail" runat="server" DataSourceID="odsRealTimeAvailableInventoryDetail"
                OnItemDataBound="lvRealTimeAvailableInventoryDetail_ItemDataBound" OnPreRender="lvRealTimeAvailableInventoryDetail_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortEquipType" runat="server" Text="Equipment Type" CommandName="CUSTOMSORT" CommandArgument="SortEquipType" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortEMVID" runat="server" Text="EMV ID" CommandName="CUSTOMSORT" CommandArgument="SortEMVID" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortStyleName" runat="server" Text="Style" CommandName="CUSTOMSORT" CommandArgument="SortStyleName" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortStatus" runat="server" Text="Status" CommandName="CUSTOMSORT" CommandArgument="SortStatus" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortOrder" runat="server" Text="Order" CommandName="CUSTOMSORT" CommandArgument="SortOrderID" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortArrivalDate" runat="server" Text="Arrival" CommandName="CUSTOMSORT" CommandArgument="SortArrivalDate" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortDepartureDate" runat="server" Text="Departure" CommandName="CUSTOMSORT" CommandArgument="SortDepartureDate" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortRentalLocation" runat="server" Text="Rental Location" CommandName="CUSTOMSORT" CommandArgument="SortRentalLocation" OnCommand="Custom_Command" /></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("EquipType") %></td>
                        <td><%# Eval("EMVID") %></td>
                        <td><%# Eval("StyleName") %></td>
                        <td><%# Eval("Status") %></td>
                        <td><asp:HyperLink ID="hlOrderDetail" runat="server" Text='<%# Eval("FormatedOrderID") %>' />
                            <asp:Literal ID="ltrIsCompanyOrder" runat="server" Visible="false" Text='<%# Eval("IsCompanyOrder") %>' /></td>
                        <td><asp:Literal ID="ltrArrivalDate" runat="server" Text='<%# Eval("ArrivalDate") %>' /></td>
                        <td><asp:Literal ID="ltrDepartureDate" runat="server" Text='<%# Eval("DepartureDate") %>' /></td>
                        <td><%# Eval("RentalLocation") %></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No record found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsRealTimeAvailableInventoryDetail" runat="server" TypeName="LANVOLIO.UI.RealTimeInventoryDetail"
                SelectMethod="RealTimeAvailableInventoryDetail" OnSelecting="odsRealTimeAvailableInventoryDetail_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="deviceTypeID" Type="Int32" />
                    <asp:Parameter Name="parentLocationID" Type="Int32" />
                    <asp:Parameter Name="styleName" Type="String" />
                    <asp:Parameter Name="arrivalDate" Type="DateTime" />
                    <asp:Parameter Name="departureDate" Type="DateTime" />
                    <asp:Parameter Name="filterType" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
