<%@ Page Title="Order Receipt" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="DownloadRecipt.aspx.cs" Inherits="LANVOLIO.UI.DownloadRecipt" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <h1><asp:Literal ID="ltrHeader" runat="server" /></h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:ListView ID="lvOrderItem" runat="server" OnItemDataBound="lvOrderItem_ItemDataBound" OnItemCommand="lvOrderItem_ItemCommand" OnPreRender="lvOrderItem_PreRender">
        <LayoutTemplate>
            <table class="grid">
                <tr>
                    <th>Device Type</th>
                    <th>Rental Type</th>
                    <th>Operator / Occupant</th>
                    <th>Location</th>
                    <th>Arrival</th>
                    <th>Departure</th>
                    <th id="tdPrice" runat="server" visible="false">Price</th>
                    <th id="tdDiscount" runat="server" visible="false">Discount</th>
                    <th id="tdExtPrice" runat="server" visible="false">Ext. Price</th>
                    <th id="tdCompor" runat="server" visible="false">Compor</th>
                    <th id="tdIncludeShippingAddress" runat="server" visible="false">Include Shipping Address</th>
                    <th>Receipt</th>
                </tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td><asp:Literal ID="ltrOrderID" runat="server" Text='<%# Eval("OrderID") %>' Visible="false" />
                    <asp:Literal ID="ltrOrderItemID" runat="server" Text='<%# Eval("OrderItemID") %>' Visible="false" />
                    <asp:Literal ID="ltrDeviceTypeID" runat="server" Text='<%# Eval("DeviceTypeID") %>' Visible="false" />
                    <asp:Literal ID="ltrDeviceTypeName" runat="server" Text='<%# Eval("DeviceTypeName") %>' /></td>
                <td><%# HttpUtility.HtmlEncode(Eval("RentalType")) %></td>
                <td><%# HttpUtility.HtmlEncode(Eval("OperatorOccupantName")) %></td>
                <td><asp:Literal ID="ltrLocationName" runat="server" Text='<%# Eval("LocationName") %>' /></td>
                <td><asp:Literal ID="ltrArrival" runat="server" /></td>
                <td><asp:Literal ID="ltrDeparture" runat="server" /></td>
                <td id="tdPrice" runat="server" visible="false"><asp:Literal ID="ltrPrice" runat="server" /></td>
                <td id="tdDiscount" runat="server" visible="false"><asp:Literal ID="ltrDiscount" runat="server" /></td>
                <td id="tdExtPrice" runat="server" visible="false"><asp:Literal ID="ltrExtPrice" runat="server" /></td>
                <td id="tdCompor" runat="server" visible="false"><asp:Literal ID="ltrCompor" runat="server" /></td>
                <td id="tdIncludeShippingAddress" runat="server" visible="false"><asp:CheckBox ID="cbIncludeShippingAddress" runat="server" /></td>
                <td><asp:Button ID="btnGenerateReceipt" runat="server" Text="Receipt" CommandName="GenerateReceipt" />
                    <asp:Button ID="btnGenerateReceiptHiqPDF" runat="server" Text="Receipt from Template" CommandName="GenerateReceiptHiqPDF" /></td>
            </tr>
        </ItemTemplate>
        <EmptyDataTemplate>
            <p>No order items found.</p>
        </EmptyDataTemplate>
    </asp:ListView>
</asp:Content>
