<%@ Page Title="Payor Order History" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="CustomerOrderHistory.aspx.cs" Inherits="LANVOLIO.UI.CustomerOrderHistory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { window.location.href = url || 'ListCustomer.aspx'; }
    </script>
    <h1>Order History of <asp:Literal ID="ltrCustomerName" runat="server" Mode="Encode" /> (Payor ID <asp:Literal ID="ltrCustomerID" runat="server" />)</h1>
    <div><asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" /></div>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <asp:ListView ID="lvCustomerOrder" runat="server" DataSourceID="odsCustomerOrder" OnItemDataBound="lvCustomerOrder_ItemDataBound" OnPreRender="lvCustomerOrder_PreRender">
        <LayoutTemplate>
            <table class="grid">
                <tr>
                    <th>Order</th>
                    <th>Device Type</th>
                    <th>Operator / Occupant</th>
                    <th>Recipient</th>
                    <th>Arrival</th>
                    <th>Departure</th>
                    <th>Location</th>
                    <th>Card</th>
                    <th>Status</th>
                    <th>Resend Attestation</th>
                    <th>Late Return</th>
                </tr>
                <tr id="itemPlaceholder" runat="server" />
            </table>
            <div class="pager">
                <asp:DataPager ID="dpCustomerOrder" runat="server" PageSize="10">
                    <Fields>
                        <asp:NextPreviousPagerField ButtonType="Button" ShowFirstPageButton="true" ShowNextPageButton="false" ShowPreviousPageButton="true" />
                        <asp:NumericPagerField ButtonType="Button" />
                        <asp:NextPreviousPagerField ButtonType="Button" ShowLastPageButton="true" ShowNextPageButton="true" ShowPreviousPageButton="false" />
                    </Fields>
                </asp:DataPager>
            </div>
        </LayoutTemplate>
        <ItemTemplate>
            <tr>
                <td><asp:HiddenField ID="OrderSubOrderId" runat="server" Value='<%# Eval("EquipmentOrderID") + "-" + Eval("ID") %>' />
                    <asp:HyperLink ID="hypCustomerOrderID" runat="server" Text='<%# Eval("FormatedOrderID") %>' /></td>
                <td><%# Eval("DeviceTypeName") %></td>
                <td><%# Eval("OperatorOccupantName") %></td>
                <td><%# Eval("RecepientName") %></td>
                <td><%# Eval("ArrivalDate", "{0:MM/dd/yyyy hh:mm tt}") %></td>
                <td><%# Eval("DepartureDate", "{0:MM/dd/yyyy hh:mm tt}") %></td>
                <td><%# Eval("LocationName") %></td>
                <td><asp:Image ID="imgCardImage" runat="server" Visible="false" /> <asp:Literal ID="ltrCardTypeName" runat="server" Text='<%# Eval("CardTypeName") %>' /> <%# Eval("CardLastFourDigit") %></td>
                <td><asp:HyperLink ID="OrderExtensionLink" runat="server" /></td>
                <td id="ResendColumn" runat="server"><asp:LinkButton ID="OperatorLink" runat="server" Text="Operator" OnClick="Operator_Click" CausesValidation="false" />
                    <asp:LinkButton ID="RecepientLink" runat="server" Text="Payor" OnClick="Payor_Click" CausesValidation="false" /></td>
                <td><asp:Button ID="LateReturnSMSButton" runat="server" Text="Late Return SMS" OnClick="LateReturnSMSButton_Click" CausesValidation="false" /></td>
            </tr>
        </ItemTemplate>
        <EmptyDataTemplate>
            <p>No records found.</p>
        </EmptyDataTemplate>
    </asp:ListView>
    <asp:ObjectDataSource ID="odsCustomerOrder" runat="server" TypeName="LANVOLIO.UI.CustomerOrderHistory" SelectMethod="GetCustomerOrderData" SelectCountMethod="GetTotalRowCount"
        EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsCustomerOrder_Selecting">
        <SelectParameters>
            <asp:Parameter Name="customerID" Type="Int64" />
            <asp:Parameter Name="locationIds" Type="String" />
        </SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
