<%@ Page Title="Order Count" Language="C#" MasterPageFile="~/LANVOLIOPopMaster.Master" AutoEventWireup="true" CodeBehind="ShowOrderCount.aspx.cs" Inherits="LANVOLIO.UI.ShowOrderCount" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Order Count</h2>
    <table class="grid">
        <tr><td>Total Orders</td><td><span id="txtTotalOrder" runat="server"></span></td></tr>
        <tr><td>Company Orders</td><td><span id="txtCompanyOrder" runat="server"></span></td></tr>
        <tr><td>Cash Orders</td><td><span id="txtCashOrder" runat="server"></span></td></tr>
        <tr><td>Credit Card Orders</td><td><span id="txtCreditCardOrder" runat="server"></span></td></tr>
        <tr><td>Bonus Day Orders</td><td><span id="txtBonusDayOrder" runat="server"></span></td></tr>
        <tr><td>Bonus Day and Credit Card Orders</td><td><span id="txtBonusDayAndCreditCardOrder" runat="server"></span></td></tr>
        <tr><td>Service Recovery Orders</td><td><span id="txtServiceRecoveryOrder" runat="server"></span></td></tr>
        <tr><td><span id="Span1" runat="server">Portal Orders</span></td>
            <td>MMS <span id="txtMMSPortalOrder" runat="server"></span>, Cash <span id="txtCashPortalOrder" runat="server"></span>, Comp <span id="txtCompPortalOrder" runat="server"></span></td></tr>
        <tr><td>Cancelled Orders</td><td><span id="txtCancelledOrder" runat="server"></span></td></tr>
        <tr><td>Declined Orders</td><td><span id="txtDeclinedOrders" runat="server"></span></td></tr>
        <tr><td>Held Orders</td><td><span id="txtHeldOrders" runat="server"></span></td></tr>
        <tr><td>Extra Orders</td><td><span id="txtExtraOrders" runat="server"></span></td></tr>
        <tr><td><span id="Span2" runat="server">HDS Equipment</span></td><td><span id="txtHDSEqType" runat="server"></span></td></tr>
        <tr><td><span id="Span3" runat="server">STD Equipment</span></td><td><span id="txtSTDSEqType" runat="server"></span></td></tr>
    </table>
</asp:Content>
