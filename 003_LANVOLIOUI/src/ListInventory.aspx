<%@ Page Title="Inventory" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListInventory.aspx.cs" Inherits="LANVOLIO.UI.ListInventory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upInventory" runat="server">
        <ContentTemplate>
            <h1>Inventory</h1>
            <table class="form">
                <tr>
                    <td>Location</td>
                    <td><asp:DropDownList ID="ddlLocation" runat="server" /></td>
                    <td>Search</td>
                    <td><asp:TextBox ID="txtSearchText" runat="server" />
                        <asp:RequiredFieldValidator ID="reqtxtSearchText" runat="server" ControlToValidate="txtSearchText" ErrorMessage="Please enter search text." Display="None" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtSearchText" runat="server" TargetControlID="reqtxtSearchText" /></td>
                    <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                        <asp:Button ID="btnInventory" runat="server" Text="Add Inventory" OnClick="btnInventory_Click" CausesValidation="false" /></td>
                </tr>
            </table>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvInventory" runat="server" DataSourceID="odsInventory" OnItemDataBound="lvInventory_ItemDataBound" OnPreRender="lvInventory_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortEquipmentName" runat="server" Text="Item Name" CommandName="CUSTOMSORT" CommandArgument="ItemName" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkSortMakeOfItem" runat="server" Text="Make" CommandName="CUSTOMSORT" CommandArgument="MakeOfItem" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkSortModelOfItem" runat="server" Text="Model" CommandName="CUSTOMSORT" CommandArgument="ModelOfItem" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkSortEquipmentType" runat="server" Text="Equipment Type" CommandName="CUSTOMSORT" CommandArgument="EquipmentType" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkSortLocation" runat="server" Text="Location" CommandName="CUSTOMSORT" CommandArgument="Location" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkSortAccessoryType" runat="server" Text="Type" CommandName="CUSTOMSORT" CommandArgument="AccessoryType" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkSortEMVID" runat="server" Text="EMV ID" CommandName="CUSTOMSORT" CommandArgument="EMVID" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpInventory" runat="server" PageSize="10">
                            <Fields><asp:NumericPagerField /></Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("ItemName") %></td>
                        <td><%# Eval("MakeOfItem") %></td>
                        <td><%# Eval("ModelOfItem") %></td>
                        <td><%# Eval("EquipmentType") %></td>
                        <td><%# Eval("Location") %></td>
                        <td><%# Eval("AccessoryType") %></td>
                        <td><%# Eval("EMVID") %></td>
                        <td><asp:HyperLink ID="hypEdit" runat="server" Text="Edit" />
                            <asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("ID") %>' OnCommand="Custom_Command" CausesValidation="false" />
                            <a href="#" onclick='<%# "document.getElementById(\"" + hdnInventoryID.ClientID + "\").value = \"" + Eval("ID") + "\"; document.getElementById(\"" + btnExportPDF.ClientID + "\").click(); return false;" %>'>PDF</a></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No inventory found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsInventory" runat="server" TypeName="LANVOLIO.UI.ListInventory" EnablePaging="true"
                SelectMethod="GetInventoryData" SelectCountMethod="GetTotalRowCount" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex"
                OnSelecting="odsInventory_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="searchText" Type="String" />
                    <asp:Parameter Name="LocationIDs" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
            <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upInventory">
                <ProgressTemplate>Please wait...</ProgressTemplate>
            </asp:UpdateProgress>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:HiddenField ID="hdnInventoryID" runat="server" />
    <asp:Button ID="btnExportPDF" runat="server" Text="Export PDF" OnClick="btnExportPDF_Click" CausesValidation="false" style="display: none" />
</asp:Content>
