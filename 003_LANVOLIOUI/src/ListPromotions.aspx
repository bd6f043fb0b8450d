<%@ Page Title="Promotions" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListPromotions.aspx.cs" Inherits="LANVOLIO.UI.ListPromotions" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1>Promotions</h1>
    <asp:UpdatePanel ID="upPromotion" runat="server">
        <ContentTemplate>
            <p><asp:Button ID="btnAddPromotion" runat="server" Text="Add Promotion" OnClick="btnAddPromotion_Click" CausesValidation="false" /></p>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvPromotion" runat="server" DataSourceID="odsPromotion" OnPreRender="lvPromotion_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortName" runat="server" Text="Name" CommandName="CUSTOMSORT" CommandArgument="PromotionName" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortCode" runat="server" Text="Code" CommandName="CUSTOMSORT" CommandArgument="PromotionCode" OnCommand="Custom_Command" /></th>
                            <th>Description</th>
                            <th>Discount</th>
                            <th>Enabled</th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpPromotion" runat="server" PageSize="20">
                            <Fields><asp:NumericPagerField /></Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("PromotionName") %></td>
                        <td><%# Eval("PromotionCode") %></td>
                        <td><%# Eval("Description") %></td>
                        <td><%# (bool)Eval("PromotionType") ? "$" + Eval("PromotionFigure") : Eval("PromotionFigure") + "%" %></td>
                        <td><%# (int)Eval("Enable") == 1 ? "Yes" : "No" %></td>
                        <td><asp:HyperLink ID="hypEdit" runat="server" Text="Edit" NavigateUrl='<%# "AddPromotion.aspx?id=" + Eval("ID") %>' />
                            <asp:LinkButton ID="lnkDelete" runat="server" Text="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("ID") %>' OnCommand="Custom_Command" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate><p>No promotions found.</p></EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsPromotion" runat="server" TypeName="LANVOLIO.UI.ListPromotions" SelectMethod="GetPromotionData" SelectCountMethod="GetTotalRowCount"
                EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsPromotion_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upPromotion">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
