<%@ Page Title="Maintenance Templates" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListMaintenanceTemplate.aspx.cs" Inherits="LANVOLIO.UI.ListMaintenanceTemplate" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upMaintenanceTemplates" runat="server">
        <ContentTemplate>
            <div id="div1" runat="server"><h1><asp:Label ID="Label1" runat="server" Text="Maintenance Templates" /></h1></div>
            <table class="form">
                <tr>
                    <td>Device Type</td>
                    <td><asp:DropDownList ID="ddlDeviceType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDeviceType_SelectedIndexChanged" /></td>
                    <td><asp:TextBox ID="txtSearchText" runat="server" /></td>
                    <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                        <asp:Button ID="btnNewTemplate" runat="server" Text="Open Template" OnClick="btnNewTemplate_Click" /></td>
                </tr>
            </table>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvMaintenanceTemplate" runat="server" DataSourceID="odsMaintenanceTemplate" OnItemCommand="lvMaintenanceTemplate_ItemCommand" OnPreRender="lvMaintenanceTemplate_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortDeviceType" runat="server" Text="Device Type" CommandName="CUSTOMSORT" CommandArgument="DeviceType" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortCreatedDateTime" runat="server" Text="Created Date/Time" CommandName="CUSTOMSORT" CommandArgument="CreatedOn" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortCreatedBy" runat="server" Text="Created By" CommandName="CUSTOMSORT" CommandArgument="CreatedByName" OnCommand="Custom_Command" /></th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpMaintenanceTemplate" runat="server" PageSize="10">
                            <Fields><asp:NextPreviousPagerField ShowFirstPageButton="true" ShowLastPageButton="true" /></Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><a href='MaintenanceAddEdit.aspx?IsDefaultTemplate=1&amp;MFid=<%# Eval("MaintenanceFormId") %>'><%# Eval("DeviceType") %></a></td>
                        <td><%# Eval("CreatedOn") %></td>
                        <td><%# Eval("CreatedByName") %></td>
                        <td><asp:LinkButton ID="lnkPDF" runat="server" Text="PDF" CommandName="PDF" CommandArgument='<%# Eval("MaintenanceFormId") %>' /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate><p>No maintenance templates found.</p></EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsMaintenanceTemplate" runat="server" TypeName="LANVOLIO.UI.ListMaintenanceTemplate" SelectMethod="GetMaintenanceData" SelectCountMethod="GetTotalRowCount"
                EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsMaintenanceTemplate_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="searchText" Type="String" />
                    <asp:Parameter Name="DeviceTypeId" Type="Int64" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upMaintenanceTemplates">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
