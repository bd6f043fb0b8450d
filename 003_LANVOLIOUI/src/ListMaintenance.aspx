<%@ Page Title="Maintenance Logs" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListMaintenance.aspx.cs" Inherits="LANVOLIO.UI.ListMaintenance" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upMaintenances" runat="server">
        <ContentTemplate>
            <div id="div1" runat="server"><h1><asp:Label ID="Label1" runat="server" Text="Maintenance Logs" /></h1></div>
            <table class="form">
                <tr>
                    <td>Parent Location</td>
                    <td><asp:DropDownList ID="ddlParentLocation" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlParentLocation_SelectedIndexChanged" /></td>
                    <td>Device Type</td>
                    <td><asp:DropDownList ID="ddlDeviceType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDeviceType_SelectedIndexChanged" /></td>
                    <td><asp:TextBox ID="txtSearchText" runat="server" /></td>
                    <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                        <asp:Button ID="btnExport" runat="server" Text="Export" OnClick="btnExport_Click" />
                        <asp:Button ID="btnNewTemplate" runat="server" Text="New Log" OnClick="btnNewTemplate_Click" /></td>
                </tr>
            </table>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvMaintenance" runat="server" DataSourceID="odsMaintenance" OnItemCommand="lvMaintenance_ItemCommand" OnItemDataBound="lvMaintenance_ItemDataBound" OnPreRender="lvMaintenance_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortParentLocationName" runat="server" Text="Parent Location" CommandName="CUSTOMSORT" CommandArgument="ParentLocationName" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortCreatedDateTime" runat="server" Text="Created Date/Time" CommandName="CUSTOMSORT" CommandArgument="CreatedOn" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortFormNumber" runat="server" Text="Form Number" CommandName="CUSTOMSORT" CommandArgument="Name" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortCreatedBy" runat="server" Text="Created By" CommandName="CUSTOMSORT" CommandArgument="CreatedByName" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortCompletedDateTime" runat="server" Text="Completed Date/Time" CommandName="CUSTOMSORT" CommandArgument="UpdatedOn" OnCommand="Custom_Command" /></th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpMaintenance" runat="server" PageSize="10">
                            <Fields><asp:NextPreviousPagerField ShowFirstPageButton="true" ShowLastPageButton="true" /></Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("ParentLocationName") %></td>
                        <td><%# Eval("CreatedOn") %></td>
                        <td><a href='MaintenanceAddEdit.aspx?MFid=<%# Eval("MaintenanceFormId") %>'><%# Eval("Name") %></a></td>
                        <td><%# Eval("CreatedByName") %></td>
                        <td><%# Eval("UpdatedOn") %></td>
                        <td><asp:LinkButton ID="lnkPDF" runat="server" Text="PDF" CommandName="PDF" CommandArgument='<%# Eval("MaintenanceFormId") %>' /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate><p>No maintenance logs found.</p></EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsMaintenance" runat="server" TypeName="LANVOLIO.UI.ListMaintenance" SelectMethod="GetMaintenanceData" SelectCountMethod="GetTotalRowCount"
                EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsMaintenance_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="searchText" Type="String" />
                    <asp:Parameter Name="ParentLocationId" Type="Int64" />
                    <asp:Parameter Name="DeviceTypeId" Type="Int64" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upMaintenances">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
