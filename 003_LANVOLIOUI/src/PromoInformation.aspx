<%@ Page Title="Promo Information" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="PromoInformation.aspx.cs" Inherits="LANVOLIO.UI.PromoInformation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Promo Information</h2>
    <asp:UpdatePanel ID="upPromotionInformation" runat="server">
        <ContentTemplate>
            <asp:ListView ID="lvPromotion" runat="server" OnPreRender="lvPromotion_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr><th>Promotion</th><th>Code</th><th>Description</th><th>Discount</th><th>Activation</th><th>Expiration</th></tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("PromotionName") %></td>
                        <td><%# Eval("PromotionCode") %></td>
                        <td><%# Eval("Description") %></td>
                        <td><%# (bool)Eval("PromotionType") ? "$" + Eval("PromotionFigure") : Eval("PromotionFigure") + "%" %></td>
                        <td><%# Eval("ActivationDate", "{0:MM/dd/yyyy}") %></td>
                        <td><%# Eval("ExpirationDate", "{0:MM/dd/yyyy}") %></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No promotions found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upPromotionInformation">
        <ProgressTemplate>Please wait...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
