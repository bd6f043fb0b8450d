<%@ Page Title="Compor Order History" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ComporOrderHistory.aspx.cs" Inherits="LANVOLIO.UI.ComporOrderHistory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { window.location.href = url || 'ListCompors.aspx'; }
    </script>
    <h1>Compor Order History</h1>
    <asp:UpdatePanel ID="upComporOrderHistory" runat="server">
        <ContentTemplate>
            <div><asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" /></div>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <p>Compor: <asp:Literal ID="ltrComporName" runat="server" Mode="Encode" /> (ID <asp:Literal ID="ltrComporID" runat="server" />)</p>
            <asp:ListView ID="lvCustomerOrder" runat="server" DataSourceID="odsCustomerOrder" OnItemDataBound="lvCustomerOrder_ItemDataBound" OnPreRender="lvCustomerOrder_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th>Order</th>
                            <th>Device Type</th>
                            <th>Operator</th>
                            <th>Arrival</th>
                            <th>Departure</th>
                            <th>Location</th>
                            <th>Slip Number</th>
                            <th>Status</th>
                            <th>Resend Attestation</th>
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
                        <td><asp:HyperLink ID="hypCustomerOrderID" runat="server" Text='<%# HttpUtility.HtmlEncode(Eval("FormatedOrderID")) %>' /></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("DeviceTypeName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("OperatorName")) %></td>
                        <td><%# Eval("ArrivalDate") %></td>
                        <td><%# Eval("DepartureDate") %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("LocationName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("SlipNumber")) %></td>
                        <td><asp:HyperLink ID="OrderExtensionLink" runat="server" /></td>
                        <td><asp:HiddenField ID="OrderSubOrderId" runat="server" Value='<%# Eval("EquipmentOrderID") + "-" + Eval("ID") %>' />
                            <asp:LinkButton ID="OperatorLink" runat="server" Text="Operator" OnClick="Operator_Click" CausesValidation="false" />
                            <asp:LinkButton ID="RecepientLink" runat="server" Text="Payor" OnClick="Payor_Click" CausesValidation="false" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No orders found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsCustomerOrder" runat="server" TypeName="LANVOLIO.UI.ComporOrderHistory" SelectMethod="GetCustomerOrderData" SelectCountMethod="GetTotalRowCount"
                EnablePaging="true" MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex" OnSelecting="odsCustomerOrder_Selecting">
                <SelectParameters>
                    <asp:Parameter Name="customerID" Type="Int64" />
                    <asp:Parameter Name="locationIds" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upComporOrderHistory">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
