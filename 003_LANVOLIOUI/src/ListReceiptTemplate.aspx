<%@ Page Title="Receipt Templates" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListReceiptTemplate.aspx.cs" Inherits="LANVOLIO.UI.ListReceiptTemplate" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <asp:UpdatePanel ID="upReceiptTemplate" runat="server">
        <ContentTemplate>
            <h1><asp:Label ID="lblHeader" runat="server" Text="Receipt Templates" /></h1>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvReceiptTemplate" runat="server" DataSourceID="odsReceiptTemplate" OnItemDataBound="lvReceiptTemplate_ItemDataBound" OnPreRender="lvReceiptTemplate_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th><asp:LinkButton ID="lnkSortTemplateNumber" runat="server" Text="Template #" CommandName="CUSTOMSORT" CommandArgument="ID" OnCommand="Custom_Command" /></th>
                            <th><asp:LinkButton ID="lnkSortFullName" runat="server" Text="Template Name" CommandName="CUSTOMSORT" CommandArgument="FullName" OnCommand="Custom_Command" /></th>
                            <th></th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("ID") %></td>
                        <td><%# Eval("TemplateName") %></td>
                        <td><asp:HyperLink ID="hypEdit" runat="server" Text="Edit" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate><p>No templates found.</p></EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsReceiptTemplate" runat="server" TypeName="LANVOLIO.UI.ListReceiptTemplate" SelectMethod="GetAllActiveReceiptTemplate" OnSelecting="odsReceiptTemplate_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="locationID" Type="String" />
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upReceiptTemplate">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
