<%@ Page Title="Pick-up Locations" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListCustomerPickupLocation.aspx.cs" Inherits="LANVOLIO.UI.ListCustomerPickupLocation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upPickupLocation" runat="server">
        <ContentTemplate>
            <h1>Pick-up Locations</h1>
            <asp:Button ID="btnAddPickupLocation" runat="server" Text="Add Pick-up Location" OnClick="btnAddPickupLocation_Click" />
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvPickupLocation" runat="server" DataSourceID="odsPickupLocation" DataKeyNames="ID" OnPreRender="lvPickupLocation_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortName" runat="server" Text="Pick-up Location" CommandName="CUSTOMSORT" CommandArgument="CustomerPickupLocationName" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortCode" runat="server" Text="Description" CommandName="CUSTOMSORT" CommandArgument="Description" OnCommand="Custom_Command" /></th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <asp:DataPager ID="dpPickupLocation" runat="server" PageSize="10" class="pager">
                        <Fields>
                            <asp:NumericPagerField />
                        </Fields>
                    </asp:DataPager>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("CustomerPickupLocationName") %></td>
                        <td><%# Eval("Description") %></td>
                        <td><a href='AddCustomerPickupLocation.aspx?id=<%# Eval("ID") %>'>Edit</a>
                            <asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("ID") %>' OnCommand="Custom_Command" OnClientClick="return confirm('Delete this record?');" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>No records found.</EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsPickupLocation" runat="server" TypeName="LANVOLIO.UI.ListCustomerPickupLocation" EnablePaging="true"
                SelectMethod="GetPickupLocationData" SelectCountMethod="GetTotalRowCount" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex"
                OnSelecting="odsPickupLocation_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upPickupLocation">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
