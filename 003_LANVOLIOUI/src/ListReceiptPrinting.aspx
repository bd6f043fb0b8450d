<%@ Page Title="Receipt Printing" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="ListReceiptPrinting.aspx.cs" Inherits="LANVOLIO.UI.ListReceiptPrinting" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        // The row's Generate Receipt command opens the order's receipt page.
        function GenerateRecipt(orderId, isCustomer) { return orderId > 0; }
    </script>
    <h1>Receipt Printing</h1>
    <asp:UpdatePanel ID="upReceiptPrinting" runat="server">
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
                    <td><asp:RadioButton ID="rdlTodayArrival" runat="server" GroupName="Arrival" Text="Today" Checked="true" />
                        <asp:RadioButton ID="rdlTomorrowArrival" runat="server" GroupName="Arrival" Text="Tomorrow" />
                        <asp:RadioButton ID="rdlDateRange" runat="server" GroupName="Arrival" Text="From" />
                        <asp:TextBox ID="txtFromDate" runat="server" Columns="10" />
                        <asp:RequiredFieldValidator ID="reqtxtFromDate" runat="server" ControlToValidate="txtFromDate" ErrorMessage="Please enter from date." Display="None" ValidationGroup="DateRange" EnableClientScript="false" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtFromDate" runat="server" TargetControlID="reqtxtFromDate" />
                        to <asp:TextBox ID="txtToDate" runat="server" Columns="10" />
                        <asp:RequiredFieldValidator ID="reqtxtToDate" runat="server" ControlToValidate="txtToDate" ErrorMessage="Please enter to date." Display="None" ValidationGroup="DateRange" EnableClientScript="false" />
                        <ajaxToolkit:ValidatorCalloutExtender ID="valCalltxtToDate" runat="server" TargetControlID="reqtxtToDate" /></td>
                    <td>Destination <asp:DropDownList ID="ddlLocation" runat="server" />
                        <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" ValidationGroup="DateRange" /></td>
                </tr>
            </table>
            <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
            <asp:ListView ID="lvReceiptPrinting" runat="server" OnItemDataBound="lvReceiptPrinting_ItemDataBound" OnItemCommand="lvReceiptPrinting_ItemCommand"
                OnPreRender="lvReceiptPrinting_PreRender">
                <LayoutTemplate>
                    <table class="grid">
                        <tr>
                            <th>Order</th>
                            <th>Payor / Account</th>
                            <th>Operators</th>
                            <th><asp:LinkButton ID="lnkbtnSingOnFile" runat="server" Text="Sign On File" CommandName="ReceiptPrintingSort" CommandArgument="SigOnFile" CausesValidation="false" /></th>
                            <th>Occupants</th>
                            <th>Location</th>
                            <th>Amount</th>
                            <th>Comp Order</th>
                            <th>Receipt</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><asp:HyperLink ID="hypOrderlink" runat="server" /></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("PayorName")) %> <%# HttpUtility.HtmlEncode(Eval("AccountName")) %></td>
                        <td><asp:Literal ID="ltrOperatorName" runat="server" /></td>
                        <td><asp:Literal ID="ltrSigOnFile" runat="server" /></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("OccupantName")) %></td>
                        <td><%# HttpUtility.HtmlEncode(Eval("LocationName")) %></td>
                        <td><asp:Literal ID="ltrReciptAmount" runat="server" /></td>
                        <td><asp:Literal ID="ltrCompOrder" runat="server" /></td>
                        <td><asp:Button ID="btnGenerateRecipt" runat="server" Text="Generate Receipt" CommandName="GenerateRecipt" CommandArgument='<%# Eval("OrderID") %>' CausesValidation="false" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>
                    <p>No orders found.</p>
                </EmptyDataTemplate>
            </asp:ListView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="upReceiptPrinting">
        <ProgressTemplate>Loading...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
