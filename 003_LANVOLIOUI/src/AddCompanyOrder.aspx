<%@ Page Title="Company Order" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="AddCompanyOrder.aspx.cs" Inherits="LANVOLIO.UI.AddCompanyOrder" %>
<%@ Register Src="~/UserControls/TopControl.ascx" TagPrefix="uc1" TagName="TopControl" %>
<%@ Register Src="~/UserControls/MenuControl.ascx" TagPrefix="uc1" TagName="MenuControl" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContentWide" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { window.location.href = url; }
    </script>
    <uc1:TopControl ID="ucTopControl" runat="server" />
    <uc1:MenuControl ID="ucMenuControl" runat="server" />
    <h1>Company Order</h1>
    <asp:Button ID="btnBack" runat="server" Text="Back" CausesValidation="false" />
    <p>Order Number : <asp:Literal ID="ltrOrderNumber" runat="server" /><br />
        PO Number : <asp:Literal ID="ltrPONumber" runat="server" Mode="Encode" /><br />
        Account : <asp:Literal ID="ltrAccount" runat="server" Mode="Encode" /><br />
        Compor : <asp:Literal ID="ltrCompor" runat="server" Mode="Encode" /><br />
        Destination : <asp:Literal ID="ltrDestination" runat="server" Mode="Encode" /></p>
    <asp:Repeater ID="rptOrderItem" runat="server">
        <HeaderTemplate>
            <table class="grid">
                <tr><th>Order</th><th>Device Type</th><th>Style</th><th>Operator</th><th>Occupant</th><th>Arrival</th><th>Departure</th><th>Price</th><th>Ext Price</th><th>Status</th></tr>
        </HeaderTemplate>
        <ItemTemplate>
                <tr>
                    <td><%# Eval("OrderNumber") %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("DeviceTypeName")) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("StyleName")) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("OperatorName")) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("OccupantName")) %></td>
                    <td><%# Eval("ArrivalDate", "{0:MM/dd/yyyy hh:mm tt}") %></td>
                    <td><%# Eval("DepartureDate", "{0:MM/dd/yyyy hh:mm tt}") %></td>
                    <td><%# Eval("Price") %></td>
                    <td><%# Eval("ExtPrice") %></td>
                    <td><%# Eval("Status") %></td>
                </tr>
        </ItemTemplate>
        <FooterTemplate>
            </table>
        </FooterTemplate>
    </asp:Repeater>
    <p>Sub Total : <asp:Literal ID="ltrSubTotal" runat="server" /><br />
        Delivery Fee : <asp:Literal ID="ltrDeliveryFee" runat="server" /><br />
        Order Total : <asp:Literal ID="ltrOrderTotal" runat="server" /></p>
</asp:Content>
