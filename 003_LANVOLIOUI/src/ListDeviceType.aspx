<%@ Page Title="Device Types" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListDeviceType.aspx.cs" Inherits="LANVOLIO.UI.ListDeviceType" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upDeviceType" runat="server">
        <ContentTemplate>
            <h1>Device Types</h1>
            <asp:Button ID="btnAddDeviceType" runat="server" Text="Add Device Type" OnClick="btnAddDeviceType_Click" CausesValidation="false" />
            <asp:Button ID="Button1" runat="server" Text="Save SMS Notification" OnClick="btnAddDeviceTypeForNotification_Click" CausesValidation="false" />
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:HiddenField ID="hfAddedDevice" runat="server" />
            <asp:ListView ID="lvDeviceType" runat="server" DataSourceID="odsDeviceType" OnItemDataBound="lvDeviceType_ItemDataBound" OnPreRender="lvDeviceType_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortName" runat="server" Text="Device Type" CommandName="CUSTOMSORT" CommandArgument="DeviceTypeName" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th><asp:LinkButton ID="lnkSortCode" runat="server" Text="Short Name" CommandName="CUSTOMSORT" CommandArgument="DeviceTypeShortName" OnCommand="Custom_Command" CausesValidation="false" /></th>
                            <th>SMS Notification</th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpDeviceType" runat="server" PageSize="10">
                            <Fields><asp:NumericPagerField /></Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("DeviceTypeName") %></td>
                        <td><%# Eval("DeviceTypeShortName") %></td>
                        <td><asp:CheckBox ID="chkSMSNotification" runat="server" data-DeviceID='<%# Eval("ID") %>' /></td>
                        <td><a href='AddDeviceType.aspx?id=<%# Eval("ID") %>'>Edit</a>
                            <a href='ManageLocationRestriction.aspx?restrictedType=device&amp;restrictedFor=<%# Eval("ID") %>&amp;returnURL=ListDeviceType.aspx'>Rental Sites</a>
                            <asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("ID") %>' OnCommand="Custom_Command" CausesValidation="false" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No device types found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsDeviceType" runat="server" TypeName="LANVOLIO.UI.ListDeviceType" EnablePaging="true"
                SelectMethod="GetDeviceTypeData" SelectCountMethod="GetTotalRowCount" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex"
                OnSelecting="odsDeviceType_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
            <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upDeviceType">
                <ProgressTemplate>Please wait...</ProgressTemplate>
            </asp:UpdateProgress>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
