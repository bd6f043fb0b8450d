/*
 * Edits a single SMS notification configuration record in three independent parts: the initial
 * notification time with the final and late values, the notification-to-charge time, and the
 * dashboard highlight value. On first load the stored record fills the text boxes, with times
 * shown in 12-hour form. Each of the three buttons reloads the record, changes only its own fields
 * and saves it, creating a new record when none exists. Times are stored as 24-hour HH:mm text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;

namespace LANVOLIO.UI
{
    public partial class OrderNotificationConfiguration : System.Web.UI.Page
    {
        #region Page Events

        /// <summary>
        /// Page Load Event Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling the boxes only on first load keeps a postback from replacing what the user
            // typed before a button handler reads it.
            if (!IsPostBack)
            {
                BindOrderNotificationConfiguration();
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// This method is used to bind order notification configuration data.
        /// </summary>
        public void BindOrderNotificationConfiguration()
        {
            OrderNotificationEntity orbl = new OrderNotificationEntity();
            SMSNotificationConfiguration smsnotification = orbl.GetOrderNotificationConfiguration();
            if (smsnotification != null)
            {
                // The stored time text is parsed into a DateTime; a null value gives
                // DateTime.MinValue, which displays as 12:00 AM.
                DateTime Initail = Convert.ToDateTime(smsnotification.InitialNotification);
                // For a stored "14:30" this gives "02:30 PM" where the current culture uses AM/PM
                // designators.
                String InitialTime = Initail.ToString("hh:mm tt", System.Globalization.CultureInfo.CurrentCulture);
                txtInitialNotificationTime.Text = InitialTime;

                DateTime noticharge = Convert.ToDateTime(smsnotification.NotificationToCharge);
                String noticharge1 = noticharge.ToString("hh:mm tt", System.Globalization.CultureInfo.CurrentCulture);
                txtNotificationToCharge.Text = noticharge1;

                // Final, late and dashboard values are shown exactly as stored, with no
                // formatting.
                txtFinalOrderNotification.Text = Convert.ToString(smsnotification.FinalNotification);
                txtLateOrderNotification.Text = Convert.ToString(smsnotification.LateNotification);
                txtDashboarHighlight.Text = Convert.ToString(smsnotification.DashboardHighlight);
            }
        }
        #endregion
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the three fields this button writes are required; the charge time and
                // dashboard value are left to their own buttons.
                if (!string.IsNullOrEmpty(txtInitialNotificationTime.Text) && !string.IsNullOrEmpty(txtFinalOrderNotification.Text) && !string.IsNullOrEmpty(txtLateOrderNotification.Text))
                {
                    SMSNotificationConfiguration SMS = new SMSNotificationConfiguration();

                    // The existing record is reloaded so the fields owned by the other two buttons
                    // keep their stored values when this one saves.
                    SMS = new OrderNotificationEntity().GetOrderNotificationConfiguration();
                    if (SMS != null)
                    {
                        SMS.ID = SMS.ID;
                        DateTime date = Convert.ToDateTime(txtInitialNotificationTime.Text);
                        // A typed "2:30 PM" is stored as "14:30"; text that is not a time, or a
                        // final or late value that is not an integer, throws and shows the error
                        // message.
                        SMS.InitialNotification = date.ToString("HH:mm");
                        SMS.LateNotification = Convert.ToInt32(txtLateOrderNotification.Text);
                        SMS.FinalNotification = Convert.ToInt32(txtFinalOrderNotification.Text);
                    }
                    else
                    {
                        // With no stored record, a new one is saved holding only these three
                        // fields; every other field keeps its default value.
                        SMS = new SMSNotificationConfiguration();
                        DateTime date1 = Convert.ToDateTime(txtInitialNotificationTime.Text);
                        SMS.InitialNotification = date1.ToString("HH:mm");
                        SMS.LateNotification = Convert.ToInt32(txtLateOrderNotification.Text);
                        SMS.FinalNotification = Convert.ToInt32(txtFinalOrderNotification.Text);
                    }
                    var opNotificationBle = new OrderNotificationEntity();
                    opNotificationBle.SaveOrderNotificationConfiguration(SMS);
                    CommonHelper.ShowMessage(MessageType.Success, "Notification Configuration Saved Successfully", this.divMsg, this.lblMsg);
                }
                else
                {
                    CommonHelper.ShowMessage(MessageType.Fail, "Value can not be null", this.divMsg, this.lblMsg);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(MessageType.Fail, "Error occured while saving record.", this.divMsg, this.lblMsg);
            }
        }

        protected void btnSubmitBatteryNotificationTIme_Click(object sender, EventArgs e)
        {
            try
            {
                // Same reload-then-save pattern as btnSubmit_Click, except that only
                // NotificationToCharge changes.
                if (!string.IsNullOrEmpty(txtNotificationToCharge.Text))
                {
                    SMSNotificationConfiguration SMS = new SMSNotificationConfiguration();

                    SMS = new OrderNotificationEntity().GetOrderNotificationConfiguration();
                    if (SMS != null)
                    {
                        SMS.ID = SMS.ID;
                        DateTime date = Convert.ToDateTime(txtNotificationToCharge.Text);
                        // Stored in 24-hour HH:mm form, the same form
                        // BindOrderNotificationConfiguration parses back for display.
                        SMS.NotificationToCharge = date.ToString("HH:mm");

                    }
                    else
                    {
                        SMS = new SMSNotificationConfiguration();
                        DateTime date1 = Convert.ToDateTime(txtNotificationToCharge.Text);
                        SMS.NotificationToCharge = date1.ToString("HH:mm");

                    }
                    var opNotificationBle = new OrderNotificationEntity();
                    opNotificationBle.SaveOrderNotificationConfiguration(SMS);
                    CommonHelper.ShowMessage(MessageType.Success, "Notification Configuration Saved Successfully", this.divMsg, this.lblMsg);
                }
                else
                {
                    CommonHelper.ShowMessage(MessageType.Fail, "Value can not be null", this.divMsg, this.lblMsg);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(MessageType.Fail, "Error occured while saving record.", this.divMsg, this.lblMsg);
            }
        }

        protected void btnDashboarHighlight_Click(object sender, EventArgs e)
        {
            
            try
            {
                // The dashboard value is saved as the raw text with no parsing, so any non-empty
                // text is accepted.
                if (!string.IsNullOrEmpty(txtDashboarHighlight.Text))
                {
                    SMSNotificationConfiguration SMS = new SMSNotificationConfiguration();

                    SMS = new OrderNotificationEntity().GetOrderNotificationConfiguration();
                    if (SMS != null)
                    {
                        SMS.ID = SMS.ID;                   
                        SMS.DashboardHighlight = txtDashboarHighlight.Text;

                    }
                    else
                    {
                        SMS = new SMSNotificationConfiguration();                        
                        SMS.DashboardHighlight = txtDashboarHighlight.Text;

                    }
                    var opNotificationBle = new OrderNotificationEntity();
                    opNotificationBle.SaveOrderNotificationConfiguration(SMS);
                    // A failed lookup or save reaches the catch block below, so this message
                    // appears only after the save returns.
                    CommonHelper.ShowMessage(MessageType.Success, "DashBoard Configuration Saved Successfully", this.divMsg, this.lblMsg);
                }
                else
                {
                    CommonHelper.ShowMessage(MessageType.Fail, "Value can not be null", this.divMsg, this.lblMsg);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(MessageType.Fail, "Error occured while saving record.", this.divMsg, this.lblMsg);
            }
            
        }
    }
}
