/*
 * Lets a user view a customer's reward balance and reward on/off setting, and apply one add or
 * subtract adjustment. The cid query value is read on every request, and the first GET fills the
 * labels and radio buttons. The save button sends the amount, the direction flag and the on/off
 * choice in one call, and the balance it returns replaces the one shown.
 */
using System;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;

namespace LANVOLIO.UI
{
    public partial class CustomerRewardPoint : System.Web.UI.Page
    {
        /// <summary>
        /// Read from cid on every request because page fields are not kept across postbacks; stays
        /// 0 when cid is absent.
        /// </summary>
        private Int64 customerID;

        #region[--Page Load Event--]
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every request so a message only shows on the response that set it.
            divMsg.Visible = false;
            if (!String.IsNullOrEmpty(CommonLogic.QueryString("cid")))
            {
                customerID = Convert.ToInt32(CommonLogic.QueryString("cid"));
            }

            if (!IsPostBack)
            {
                txtAdjustmentRewards.Text = "0";
                BindCustomerRewardsPoint();
            }
        }
        #endregion
        #region[--Button Event--]
        protected void btnSaveOperator_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                SaveCustomerRewardsPoint();
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Reloading the same URL as a fresh GET discards unsaved input and rebinds from
            // storage; false lets the current request finish instead of ending it.
            Response.Redirect(Request.Url.ToString(), false);
        }
        #endregion
        /// <summary>
        /// Bind customer rewards point
        /// </summary>
        private void BindCustomerRewardsPoint()
        {
            CustomerEntity objEntity = new CustomerEntity();
            Customer objCustomer = objEntity.GetCustomerByID(customerID);
            if (objCustomer != null)
            {
                lblCustomerName.Text = CommonHelper.SetNameInFormate(objCustomer.FirstName, System.Convert.ToString(objCustomer.MiddleName), objCustomer.LastName);
                lblCurrentRewardBalance.Text = objCustomer.RewardsPoint.ToString();
                // Set opposite to rdlTurnOn so exactly one of the pair reflects RewardTurn.
                rdlTurnOn.Checked = objCustomer.RewardTurn;
                rdlTurnOff.Checked = !objCustomer.RewardTurn;
            }
        }

        /// <summary>
        /// Save customer rewards point
        /// </summary>
        private void SaveCustomerRewardsPoint()
        {
            decimal adjustmentReward;
            // The trimmed text must parse as a decimal; on failure the error is shown and nothing
            // is saved.
            if (!Decimal.TryParse(txtAdjustmentRewards.Text.Trim(), out adjustmentReward))
            {
                CommonHelper.ShowMessage(MessageType.Error, "Adjustment Rewards must be in the format XX.XX!", divMsg, lblMsg);
                return;
            }

            try
            {
                CustomerEntity objEntity = new CustomerEntity();
                // One call adjusts the balance and stores the on/off choice; rdAddRewards.Checked
                // is passed as the direction flag, and the returned value is the new balance.
                decimal adjustedRewardPoint = objEntity.AdjustCustomerRewardPointAndSetRewardTurnByID(customerID, adjustmentReward, rdAddRewards.Checked, rdlTurnOn.Checked);
                lblCurrentRewardBalance.Text = adjustedRewardPoint.ToString();
                txtAdjustmentRewards.Text = "0";
                CommonHelper.ShowMessage(MessageType.Success, "Rewards turn and point update successfully.", divMsg, lblMsg);
            }
            catch (Exception ex)
            {
                // Any failure in the save is reported by its message instead of propagating, and
                // the shown balance keeps its earlier value.
                CommonHelper.ShowMessage(MessageType.Error, ex.Message, divMsg, lblMsg);
            }
        }
    }
}
