<%@ Page Title="Payor Billing" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListPayorBilling.aspx.cs" Inherits="LANVOLIO.UI.ListPayorBilling" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        // The from and to dates are required only for a date range.
        function pageLoad() {
            var range = document.getElementById('<%= rdlDateRange.ClientID %>').checked;
            if (typeof ValidatorEnable === 'function') {
                ValidatorEnable(document.getElementById('<%= reqtxtFromDate.ClientID %>'), range);
                ValidatorEnable(document.getElementById('<%= reqtxtToDate.ClientID %>'), range);
            }
        }
    </script>
    <h1>Payor Billing</h1>
    <asp:UpdatePanel ID="upPayorBilling" runat="server">
        <ContentTemplate>
            <table class="form">
                <tr>
                    <td>Search</td>
                    <td><asp:TextBox ID="txtSearchText" runat="server" />
                        <asp:RequiredFieldValidator ID="reqtxtSearchText" runat="server" ControlToValidate="txtSearchText" ErrorMessage="Please enter search text." Display="None" ValidationGroup="Search" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valtxtSearchText" runat="server" TargetControlID="reqtxtSearchText" /></td>
                    <td><asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" ValidationGroup="Search" /></td>
                </tr>
                <tr>
                    <td>Arrival</td>
                    <td><asp:RadioButton ID="rdlTodayArrival" runat="server" GroupName="Arrival" Text="Today" Checked="true" onclick="pageLoad();" />
                        <asp:RadioButton ID="rdlTomorrowArrival" runat="server" GroupName="Arrival" Text="Tomorrow" onclick="pageLoad();" />
                        <asp:RadioButton ID="rdlDateRange" runat="server" GroupName="Arrival" Text="From" onclick="pageLoad();" />
                        <asp:TextBox ID="txtFromDate" runat="server" Columns="10" />
                        <asp:RequiredFieldValidator ID="reqtxtFromDate" runat="server" ControlToValidate="txtFromDate" ErrorMessage="Please enter from date." Display="None" ValidationGroup="DateRange" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtFromDate" runat="server" TargetControlID="reqtxtFromDate" />
                        to <asp:TextBox ID="txtToDate" runat="server" Columns="10" />
                        <asp:RequiredFieldValidator ID="reqtxtToDate" runat="server" ControlToValidate="txtToDate" ErrorMessage="Please enter to date." Display="None" ValidationGroup="DateRange" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtToDate" runat="server" TargetControlID="reqtxtToDate" /></td>
                    <td>Destination <asp:DropDownList ID="ddlLocation" runat="server" />
                        <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" ValidationGroup="DateRange" /></td>
                </tr>
            </table>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvPayorBilling" runat="server" DataSourceID="odsPayorBilling" OnItemDataBound="lvPayorBilling_ItemDataBound"
                OnItemCommand="lvPayorBilling_ItemCommand" OnPreRender="lvPayorBilling_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th>Order</th>
                            <th>Payor / Account</th>
                            <th>Operators</th>
                            <th>Occupants</th>
                            <th>PO Number</th>
                            <th>Amount</th>
                            <th>Card on File</th>
                            <th>Billing</th>
                            <th>Delete</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <div class="pager">
                        <asp:DataPager ID="dpPayorBilling" runat="server" PageSize="10">
                            <Fields>
                                <asp:NumericPagerField />
                            </Fields>
                        </asp:DataPager>
                    </div>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><asp:HyperLink ID="hypOrderlink" runat="server" Text='<%# Eval("FormatedOrderID") %>' /></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("PayorName")) %> <%# HttpUtility.HtmlEncode(Eval("AccountName")) %></td>
                        <td><asp:Literal ID="ltrOperatorName" runat="server" /></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("OccupantName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("PONumber")) %></td>
                        <td><asp:Literal ID="ltrReciptAmount" runat="server" /></td>
                        <td><asp:Literal ID="ltrCardOnFile" runat="server" /></td>
                        <td><asp:Button ID="btnCODOrChargePO" runat="server" Visible="false" Enabled="false" CommandArgument='<%# Eval("OrderID") %>' CausesValidation="false" />
                            <asp:Button ID="btnChargeOnCard" runat="server" Visible="false" Enabled="false" CommandArgument='<%# Eval("OrderID") %>' CausesValidation="false" />
                            <asp:Button ID="btnCreditRefund" runat="server" Visible="false" Enabled="false" CommandArgument='<%# Eval("OrderID") %>' CausesValidation="false" />
                            <asp:Button ID="btnCreditVoid" runat="server" Visible="false" Enabled="false" CommandArgument='<%# Eval("OrderID") %>' CausesValidation="false" />
                            <asp:Button ID="btnDeclinedOrder" runat="server" Visible="false" Enabled="false" CommandArgument='<%# Eval("OrderID") %>' CausesValidation="false" /></td>
                        <td><asp:ImageButton ID="imgbtnDelete" runat="server" AlternateText="Delete" CommandName="CUSTOMDELETE" CommandArgument='<%# Eval("OrderID") %>' CausesValidation="false" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No orders found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
            <asp:ObjectDataSource ID="odsPayorBilling" runat="server" TypeName="LANVOLIO.UI.ListPayorBilling" EnablePaging="true"
                SelectMethod="GetPayorBillingData" SelectCountMethod="GetTotalRowCount" OnSelecting="odsPayorBilling_Selecting"
                MaximumRowsParameterName="pageSize" StartRowIndexParameterName="startRowIndex">
                <SelectParameters>
                    <asp:Parameter Name="sortField" Type="String" />
                    <asp:Parameter Name="sortDirection" Type="String" />
                    <asp:Parameter Name="txtSearchText" Type="String" />
                    <asp:Parameter Name="txtFromDate" Type="String" />
                    <asp:Parameter Name="txtToDate" Type="String" />
                    <asp:Parameter Name="rdlTodayArrival" Type="String" />
                    <asp:Parameter Name="rdlTomorrowArrival" Type="String" />
                    <asp:Parameter Name="rdlDateRange" Type="String" />
                    <asp:Parameter Name="ddlLocation" Type="String" />
                    <asp:Parameter Name="AllLocationId" Type="String" />
                    <asp:Parameter Name="IsTopSearch" Type="String" />
                </SelectParameters>
            </asp:ObjectDataSource>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upPayorBilling">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
