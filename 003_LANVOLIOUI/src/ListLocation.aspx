<%@ Page Title="Destinations" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListLocation.aspx.cs" Inherits="LANVOLIO.UI.ListLocation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upLocation" runat="server">
        <ContentTemplate>
            <h1>Destinations</h1>
            <asp:Button ID="btnAddLocation" runat="server" Text="Add Destination" OnClick="btnAddLocation_Click" />
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvLocations" runat="server" DataSourceID="odsLocation" DataKeyNames="ID" OnItemDataBound="lvLocations_ItemDataBound" OnPreRender="lvLocations_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortLocation" runat="server" Text="Destination" CommandName="CUSTOMSORT" CommandArgument="LocationName" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortLocationType" runat="server" Text="Destination Type" CommandName="CUSTOMSORT" CommandArgument="LocationTypeName" OnCommand="Custom_Command" /></th>
                            <th>Category</th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <asp:DataPager ID="dpLocation" runat="server" PageSize="10" class="pager">
                        <Fields>
                            <asp:NumericPagerField />
                        </Fields>
                    </asp:DataPager>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("LocationName") %></td>
                        <td><%# Eval("LocationTypeName") %></td>
                        <td><%# Eval("CategoryName") %></td>
                        <td><a href='AddLocation.aspx?id=<%# Eval("ID") %>'>Edit</a>
                            <asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("ID") %>' OnCommand="Custom_Command" OnClientClick="return confirm('Delete this record?');" />
                            <asp:HyperLink ID="hypConfigure" runat="server" Text="Configure" NavigateUrl='<%# "ListReceiptTemplate.aspx?locationID=" + Eval("ID") %>' />
                            <asp:HyperLink ID="HypManageDeviceSequence" runat="server" Text="Device Sequence"
                                NavigateUrl='<%# "ManageDeviceSequence.aspx?locationid=" + Eval("ID") + "&locationname=" + HttpUtility.UrlEncode(Convert.ToString(Eval("LocationName"))) %>' /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>No records found.</EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsLocation" runat="server" TypeName="LANVOLIO.UI.ListLocation" EnablePaging="true"
                SelectMethod="GetLocationData" SelectCountMethod="GetTotalRowCount" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex"
                OnSelecting="odsLocation_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upLocation">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
