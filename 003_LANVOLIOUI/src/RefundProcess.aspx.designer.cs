namespace LANVOLIO.UI
{
    public partial class RefundProcess
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;
        protected global::System.Web.UI.WebControls.CheckBox chkRefundDeliveryFee1;
        protected global::System.Web.UI.WebControls.Literal ltrrefundedDelivery;
        protected global::System.Web.UI.WebControls.CustomValidator cusRefundMode;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divWarnMsg;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSubmitPayment;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.CustomValidator cusRefundedCOD;
        protected global::System.Web.UI.WebControls.CustomValidator cusRefundCreditCard;
        protected global::System.Web.UI.WebControls.CustomValidator cusRefundChargePO;
        protected global::System.Web.UI.WebControls.HiddenField hdnIsCompanyOrder;
        protected global::System.Web.UI.WebControls.Literal ltrOrderNumber;
        protected global::System.Web.UI.WebControls.Literal ltrOrderTotal;
        protected global::System.Web.UI.WebControls.TextBox txtRemark;
        protected global::System.Web.UI.WebControls.Literal ltrPayorNameLabel;
        protected global::System.Web.UI.WebControls.Literal ltrPayorName;
        protected global::System.Web.UI.WebControls.Label lblChargePO;
        protected global::System.Web.UI.WebControls.Literal ltrCashRefundableTaxLabel;
        protected global::System.Web.UI.WebControls.Literal ltrCashRefundableTax;
        protected global::System.Web.UI.WebControls.Literal ltrOrderRefundTotal;
        protected global::System.Web.UI.WebControls.Literal ltrCashRefundTotallabel;
        protected global::System.Web.UI.WebControls.Literal ltrCashRefundTotal;
        protected global::System.Web.UI.WebControls.Literal ltrDeliveryFee;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkRefundChargePO;
        protected global::System.Web.UI.WebControls.TextBox txtRefundChargePO;
        protected global::System.Web.UI.WebControls.Literal ltrRefundChargePO;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Literal ltrCashTotallabel;
        protected global::System.Web.UI.WebControls.Literal ltrCashTotal;
        protected global::System.Web.UI.WebControls.Literal ltrCashIncludeDeliveryFee;
        protected global::System.Web.UI.WebControls.Label lblCOD;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkRefundCOD;
        protected global::System.Web.UI.WebControls.Literal ltrRefundedCOD;
        protected global::System.Web.UI.WebControls.Literal ltrCreditTotalLabel;
        protected global::System.Web.UI.WebControls.Literal ltrCreditTotal;
        protected global::System.Web.UI.WebControls.Literal ltrlCreditRefundableTaxLabel;
        protected global::System.Web.UI.WebControls.Literal ltrlCreditRefundableTax;
        protected global::System.Web.UI.WebControls.Literal ltrlCreditRefundTotalLabel;
        protected global::System.Web.UI.WebControls.Literal ltrCreditRefundTotal;
        protected global::System.Web.UI.WebControls.Label lblCreditCard;
        protected global::System.Web.UI.WebControls.Literal ltrCreditIncludeDeliveryFee;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkRefundCreditCard;
        protected global::System.Web.UI.WebControls.TextBox txtRefundCreditCard;
        protected global::System.Web.UI.WebControls.Literal ltrRefundCreditCard;
        protected global::System.Web.UI.WebControls.Label lblWarnMsg;
        protected global::System.Web.UI.WebControls.TextBox txtRefundedCOD;
    }
}
