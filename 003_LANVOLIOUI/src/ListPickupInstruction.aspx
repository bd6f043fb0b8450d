<%@ Page Title="Pick-up Instructions" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListPickupInstruction.aspx.cs" Inherits="LANVOLIO.UI.ListPickupInstruction" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Pick-up Instructions</h1>
    <asp:Button ID="btnAddPickupInstruction" runat="server" Text="Add Pick-up Instruction" OnClick="btnAddPickupInstruction_Click" />
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:ListView ID="lvPickupInstruction" runat="server" DataSourceID="odsPickupInstruction" DataKeyNames="ID" OnPreRender="lvPickupInstruction_PreRender">
        <LayoutTemplate>
            <table class="grid">
                <tr>
                    <th><asp:LinkButton ID="lnkSortName" runat="server" Text="Destination" CommandName="CUSTOMSORT" CommandArgument="LocationName" OnCommand="Custom_Command" /></th>
                    <th><asp:LinkButton ID="lnkSortCode" runat="server" Text="Device Type" CommandName="CUSTOMSORT" CommandArgument="DeviceTypeName" OnCommand="Custom_Command" /></th>
                    <th>Instruction</th>
                    <th></th>
                </tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
            <asp:DataPager ID="dpPickupInstruction" runat="server" PageSize="10" class="pager">
                <Fields>
                    <asp:NumericPagerField />
                </Fields>
            </asp:DataPager>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td><%# Eval("LocationName") %></td>
                <td><%# Eval("DeviceTypeName") %></td>
                <td><%# Eval("PickupInstructionContent") %></td>
                <td><asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("LocationID") %>' OnCommand="Custom_Command" OnClientClick="return confirm('Delete this record?');" /></td>
            </tr>
        </ItemTemplate>
        <EmptyDataTemplate>No records found.</EmptyDataTemplate>
    </asp:ListView>
    <asp:ObjectDataSource ID="odsPickupInstruction" runat="server" TypeName="LANVOLIO.UI.ListPickupInstruction" EnablePaging="true"
        SelectMethod="GetPickupInstructionData" SelectCountMethod="GetTotalRowCount" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex"
        OnSelecting="odsPickupInstruction_Selecting">
        <SelectParameters>
            <asp:Parameter Name="sortField" Type="String" />
            <asp:Parameter Name="sortDirection" Type="String" />
        </SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
