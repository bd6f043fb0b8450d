<%@ Page Title="Accessory Types" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListAccessoryType.aspx.cs" Inherits="LANVOLIO.UI.ListAccessoryType" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upAccessoryType" runat="server">
        <ContentTemplate>
            <h1>Accessory Types</h1>
            <asp:Button ID="btnAddAccessoryType" runat="server" Text="Add Accessory Type" OnClick="btnAddAccessoryType_Click" CausesValidation="false" />
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvAccessoryType" runat="server" DataSourceID="odsAccessoryType" OnPreRender="lvAccessoryType_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortName" runat="server" Text="Accessory Type" CommandName="CUSTOMSORT" CommandArgument="AccessoryTypeName" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th>Description</th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpAccessoryType" runat="server" PageSize="10">
                            <Fields><asp:NumericPagerField /></Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("AccessoryTypeName") %></td>
                        <td><%# Eval("Description") %></td>
                        <td><a href='AddAccessoryType.aspx?id=<%# Eval("ID") %>'>Edit</a>
                            <a href='ManageDeviceRestriction.aspx?restrictedFor=<%# Eval("ID") %>'>Device Types</a>
                            <a href='ManageLocationRestriction.aspx?restrictedType=accessory&amp;restrictedFor=<%# Eval("ID") %>&amp;returnURL=ListAccessoryType.aspx'>Rental Sites</a>
                            <asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("ID") %>' OnCommand="Custom_Command" CausesValidation="false" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No accessory types found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsAccessoryType" runat="server" TypeName="LANVOLIO.UI.ListAccessoryType" EnablePaging="true"
                SelectMethod="GetAccessoryTypeData" SelectCountMethod="GetTotalRowCount" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex"
                OnSelecting="odsAccessoryType_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
            <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upAccessoryType">
                <ProgressTemplate>Please wait...</ProgressTemplate>
            </asp:UpdateProgress>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
