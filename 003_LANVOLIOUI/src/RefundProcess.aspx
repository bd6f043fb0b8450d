<%@ Page Title="Refund Process" Language="C#" MasterPageFile="~/LANVOLIOMaster.Master" AutoEventWireup="true" CodeBehind="RefundProcess.aspx.cs" Inherits="LANVOLIO.UI.RefundProcess" %>
<asp:Content ID="Content1" ContentPlaceHolderID="cphContent" runat="server">
    <script type="text/javascript">
        function RedirectURL(url) { window.location.href = url || 'ListPayorBilling.aspx'; }
    </script>
    <h1>Refund Process</h1>
    <div id="divMsg" runat="server" visible="false"><asp:Label ID="lblMsg" runat="server" /></div>
    <div id="divWarnMsg" runat="server" visible="false"><asp:Label ID="lblWarnMsg" runat="server" /></div>
    <asp:HiddenField ID="hdnIsCompanyOrder" runat="server" />
    <table class="form">
        <tr><td>Order Number :</td><td><asp:Literal ID="ltrOrderNumber" runat="server" /></td></tr>
        <tr><td><asp:Literal ID="ltrPayorNameLabel" runat="server" Text="Payor Name :" /></td><td><asp:Literal ID="ltrPayorName" runat="server" Mode="Encode" /></td></tr>
        <tr><td>Order Total :</td><td><asp:Literal ID="ltrOrderTotal" runat="server" /></td></tr>
        <tr><td><asp:Literal ID="ltrCashTotallabel" runat="server" Text="Cash Total :" Visible="false" /></td>
            <td><asp:Literal ID="ltrCashTotal" runat="server" Visible="false" />
                <asp:Literal ID="ltrCashIncludeDeliveryFee" runat="server" Text=" (includes the refunded delivery fee)" Visible="false" /></td></tr>
        <tr><td><asp:Literal ID="ltrCreditTotalLabel" runat="server" Text="Credit Total :" Visible="false" /></td>
            <td><asp:Literal ID="ltrCreditTotal" runat="server" Visible="false" />
                <asp:Literal ID="ltrCreditIncludeDeliveryFee" runat="server" Text=" (includes the refunded delivery fee)" Visible="false" /></td></tr>
        <tr><td>Delivery Fee :</td><td><asp:Literal ID="ltrDeliveryFee" runat="server" /></td></tr>
        <tr><td><asp:Literal ID="ltrCashRefundTotallabel" runat="server" Text="COD Refund Total" Visible="false" /></td>
            <td><asp:Literal ID="ltrCashRefundTotal" runat="server" Visible="false" /></td></tr>
        <tr><td><asp:Literal ID="ltrCashRefundableTaxLabel" runat="server" Text="Refunded Tax" Visible="false" /></td>
            <td><asp:Literal ID="ltrCashRefundableTax" runat="server" Visible="false" /></td></tr>
        <tr><td><asp:Literal ID="ltrlCreditRefundTotalLabel" runat="server" Text="Credit Card Refund Total" Visible="false" /></td>
            <td><asp:Literal ID="ltrCreditRefundTotal" runat="server" Visible="false" /></td></tr>
        <tr><td><asp:Literal ID="ltrlCreditRefundableTaxLabel" runat="server" Text="Credit Card Refunded Tax" Visible="false" /></td>
            <td><asp:Literal ID="ltrlCreditRefundableTax" runat="server" Visible="false" /></td></tr>
        <tr><td>Order Refund Total :</td><td><asp:Literal ID="ltrOrderRefundTotal" runat="server" /></td></tr>
    </table>
    <h2>Refund For</h2>
    <asp:CustomValidator ID="cusRefundMode" runat="server" ErrorMessage="Refund For is required!" Display="Dynamic" />
    <table class="form">
        <tr><td><asp:CheckBox ID="chkRefundDeliveryFee1" runat="server" Text="Delivery Fee" /><asp:Literal ID="ltrrefundedDelivery" runat="server" Visible="false" /></td><td></td></tr>
        <tr>
            <td><asp:Label ID="lblChargePO" runat="server" Visible="false"><input type="checkbox" id="chkRefundChargePO" runat="server" />
                <asp:Literal ID="ltrRefundChargePO" runat="server" Text="Charge PO" /></asp:Label></td>
            <td><asp:TextBox ID="txtRefundChargePO" runat="server" />
                <asp:CustomValidator ID="cusRefundChargePO" runat="server" ControlToValidate="txtRefundChargePO" OnServerValidate="cusCustom_ServerChargePORefundValidate"
                    ErrorMessage="Charge PO Refund Amount should greater than 0  and less than or equal to remaining Order Amount excluding tax" Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblCOD" runat="server" Visible="false"><input type="checkbox" id="chkRefundCOD" runat="server" />
                <asp:Literal ID="ltrRefundedCOD" runat="server" Text="COD" /></asp:Label></td>
            <td><asp:TextBox ID="txtRefundedCOD" runat="server" />
                <asp:CustomValidator ID="cusRefundedCOD" runat="server" ControlToValidate="txtRefundedCOD" OnServerValidate="cusCustom_ServerCODRefundValidate"
                    ErrorMessage="COD Refund Amount should greater than 0  and less than or equal to remaining Cash Total Amount excluding tax" Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblCreditCard" runat="server" Visible="false"><input type="checkbox" id="chkRefundCreditCard" runat="server" />
                <asp:Literal ID="ltrRefundCreditCard" runat="server" Text="Credit Card" /></asp:Label></td>
            <td><asp:TextBox ID="txtRefundCreditCard" runat="server" />
                <asp:CustomValidator ID="cusRefundCreditCard" runat="server" ControlToValidate="txtRefundCreditCard" OnServerValidate="cusCustom_ServerCreditCardRefundValidate"
                    ErrorMessage="Credit Card Refund Amount should greater than 0  and less than or equal to remaining Credit Total Amount excluding tax" Display="Dynamic" /></td>
        </tr>
        <tr><td>Remark</td><td><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" Rows="3" Columns="40" /></td></tr>
    </table>
    <div id="divSubmitPayment" runat="server">
        <asp:Button ID="btnSubmit" runat="server" Text="Submit Refund" OnClick="btnSubmit_Click" Enabled="false" />
    </div>
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
</asp:Content>
