<%@ Page Title="Billing Profiles" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListBillingProfile.aspx.cs" Inherits="LANVOLIO.UI.ListBillingProfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Billing Profiles</h1>
    <asp:UpdatePanel ID="upBilling" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td><asp:RadioButtonList ID="rdtBillingProfileStatus" runat="server" RepeatDirection="Horizontal">
                            <asp:ListItem Value="1" Text="Regular" Selected="True" />
                            <asp:ListItem Value="2" Text="Extension" />
                        </asp:RadioButtonList></td>
                    <td><asp:Button ID="btnSubmit" runat="server" Text="Search" OnClick="btnSubmit_Click" CausesValidation="false" /></td>
                    <td><asp:Button ID="btnBillingProfile" runat="server" Text="Add Billing Profile" OnClick="btnBillingProfile_Click" CausesValidation="false" />
                        <asp:Button ID="btnManageSequence" runat="server" Text="Manage Sequence" OnClientClick="window.open('BillingProfileSequence.aspx', 'BillingProfileSequence'); return false;" />
                        <asp:Button ID="btnDetailSequence" runat="server" Text="Refresh" OnClick="btnDetailSequence_Click" CausesValidation="false" style="display:none" /></td>
                </tr>
            </table>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvBilling" runat="server" DataSourceID="odsBilling" OnItemDataBound="lvBilling_ItemDataBound" OnPreRender="lvBilling_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortItemName" runat="server" Text="Item Name" CommandName="CUSTOMSORT" CommandArgument="ItemName" OnCommand="Custom_Command" /></th>
                            <th>From Hour</th>
                            <th>To Hour</th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpBilling" runat="server" PageSize="20">
                            <Fields><asp:NumericPagerField /></Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("ItemName") %></td>
                        <td><%# Eval("FromHour") %></td>
                        <td><%# Eval("ToHour") %></td>
                        <td><asp:HyperLink ID="hypEdit" runat="server" Text="Edit" />
                            <a href='ManageLocationRestriction.aspx?restrictedType=billing&amp;restrictedFor=<%# Eval("ID") %>&amp;returnURL=ListBillingProfile.aspx'>Rental Sites</a>
                            <asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("ID") %>' OnCommand="Custom_Command" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate><p>No billing profiles found.</p></EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsBilling" runat="server" TypeName="LANVOLIO.UI.ListBillingProfile" SelectMethod="GetBillingData" SelectCountMethod="GetTotalRowCount"
                EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsBilling_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="searchText" Type="String" />
                    <asp:Parameter Name="profileType" Type="Boolean" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upBilling">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
