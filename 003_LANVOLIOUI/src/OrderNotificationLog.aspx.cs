/*
 * Shows the order notification log for one customer or operator, searches it and exports it as
 * PDF. Every input comes from the query string, and the search text comes from searchAttestation.
 * Page_Load can first send HTML to HiQPdfEntity.GeneratePDF, either for the whole filtered log
 * (generatePdf=yes) or for one notification by ID (generateNotificationPdf=yes), and then binds
 * the repeater on the first request. btnSearch_Click rebinds the repeater, and btnExport_Click
 * builds the same list PDF on postback. Each list path takes rows from the compor log when
 * isCompor is present and from the user log otherwise, then runs them through ModifyList, which
 * fills in the display type and the formatted order number.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.BAL;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using System.Linq;
using System.Data.Entity;
using LANVOLIO.Utility;

namespace LANVOLIO.UI
{
    public  partial class OrderNotificationLog : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Encode mode HTML-encodes the names taken from the query string when the literal
            // renders.
            userName.Mode = LiteralMode.Encode;
            // A missing firstName or lastName becomes an empty string, so a request with neither
            // still shows a single space.
            userName.Text = Convert.ToString(Request.QueryString["firstName"]) + " " + Convert.ToString(Request.QueryString["lastName"]);
            // A missing customerId gives null, which Convert.ToInt32 turns into 0; text that is
            // not a number throws a FormatException.
            long customerId = Convert.ToInt32(Request.QueryString["customerId"]);
            bool isOperator = Convert.ToBoolean(Request.QueryString["isOperator"]);
            // The value is 0 when operatorId is missing, empty or the literal text "undefined";
            // otherwise it is parsed as an Int32.
            long operatorId = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["operatorId"])) && Convert.ToString(Request.QueryString["operatorId"])!="undefined" ? Convert.ToInt32(Request.QueryString["operatorId"]) : 0;

            string generatePdf = Convert.ToString(Request.QueryString["generatePdf"]);
            string generateNotificationPdf = Convert.ToString(Request.QueryString["generateNotificationPdf"]);
            string orderId = Convert.ToString(Request.QueryString["orderId"]);
            string id = Convert.ToString(Request.QueryString["ID"]);
            var isCompor = Convert.ToString(Request.QueryString["isCompor"]);
            // Single quotes are stripped, so a value made only of quotes (for example "''")
            // becomes empty and the user log is used.
            isCompor = !string.IsNullOrEmpty(isCompor) ? isCompor.Replace("'","") : isCompor;
            // This branch and the single-notification branch are independent checks, so a request
            // with both flags set runs both, followed by the first-load bind.
            if (generatePdf == "yes")
            {
                List<NotificationLogMapper> lstorderNotificationLog = new List<NotificationLogMapper>();
                OrderNotificationLogEntity orderNotificationLog = new OrderNotificationLogEntity();
                if (!string.IsNullOrEmpty(isCompor))
                {
                    // In compor mode only customerId and the trimmed search text are passed, and
                    // isOperator and operatorId are ignored.
                    lstorderNotificationLog = orderNotificationLog.GetComporNotificationLog(customerId, searchAttestation.Value.Trim());
                }
                else
                {
                    // For an operator, operatorId is sent as the first argument instead of
                    // customerId, and it is also sent as the last argument.
                    lstorderNotificationLog = orderNotificationLog.GetUserNotificationLog(isOperator ? operatorId : customerId, isOperator, searchAttestation.Value.Trim(), operatorId);
                }
                lstorderNotificationLog = ModifyList(lstorderNotificationLog);
                // The four selectors set the column order, which must match the four header cells
                // prepended below. Unlike the repeater, rows keep the order returned by the entity
                // and are not re-sorted by date.
                var table = CommonLogic.GetMyTable<NotificationLogMapper>(lstorderNotificationLog, new Func<NotificationLogMapper, Object>[] {
                                                                                      y => y.CreatedDateTime,
                                                                                      y => y.FormatedOrderID,
                                                                                      y => y.NotificationContent,
                                                                                      y => y.NotificationType
                });
                string style = "<style>table{border-collapse: collapse;page-break-inside: avoid;}table, th, td {border: 1px solid black;font-size: 20px;page-break-inside: avoid;}.equip{padding: 8px 20px 8px 0px;display: inline;}</style>";
                string createdDateTime = "Generated Date/Time : " + Convert.ToString(System.DateTime.Now) + "<br /><b style='font-size:25px;'>Order Notification(s) for : " + HttpUtility.HtmlEncode(userName.Text.Replace("'",""))+ "</b><br /><br />";
                // display:table-header-group asks the PDF renderer to repeat this header row on
                // each page when the table spans several pages.
                table = "<thead style='display:table-header-group'><tr><td class='equip' align='left' width='19%' valign='top'>Date/Time of Order Notification</td><td class='equip' align='left' width='10%' valign='top'>Order No</td><td class='equip' align='left' width='20%' valign='top'>Notification Content</td><td class='equip' align='left' width='15%' valign='top'>Notification Type</td></tr></thead>" + table;
                // The final document is the style block, then the generation time and encoded user
                // name, then the centered table.
                table = style + createdDateTime + "<center><table>" + table + "</table></center>";
                new HiQPdfEntity().GeneratePDF(table, "OrderNotificationLogList");
            }
            if (generateNotificationPdf == "yes")
            {
                // A missing ID converts to 0, and that 0 is passed to GetNotificationFromId.
                long notificationId = Convert.ToInt32(id);
                OrderNotificationLogEntity orderNotificationLog = new OrderNotificationLogEntity();
                LANVOLIO.DAL.OrderNotificationLog lstorderNotificationLog = new LANVOLIO.DAL.OrderNotificationLog();
                lstorderNotificationLog = orderNotificationLog.GetNotificationFromId(notificationId);
                if (lstorderNotificationLog != null)
                {
                    string table = "<div style='margin-top:20px;margin-bottom:20px'>";
                    table = "Notification Sent To : " + HttpUtility.HtmlEncode(userName.Text.Replace("'",string.Empty)) + "</br>";
                    table = table + "Date/Time of Notification: " + (Convert.ToDateTime(lstorderNotificationLog.CreatedDateTime).ToString()) + "<br />";
                    table = table + "<br />";
                    // NotificationContent is inserted as raw HTML, so the markup stored with the
                    // notification renders as formatting in the PDF.
                    table = table + "<div style='margin-left:15px;margin-right:10px;font-size:25px!important;'>" + lstorderNotificationLog.NotificationContent + "</div></br>";
                    // Sizes in the stored content such as "12.0pt" become "12px". This runs before
                    // the style block is appended, so the 10.0pt rules that follow keep their pt
                    // unit.
                    table = table.Replace(".0pt", "px");
                    table = table + "<style>.MsoNormal{font-size:10.0pt !important;} span{font-size: 10.0pt !important;}</style>";
                   
                    new HiQPdfEntity().GeneratePDF(table, "OrderNotification");
                }
                else
                {
                    // When no notification matches the ID, a PDF is still produced, holding only
                    // this message.
                    new HiQPdfEntity().GeneratePDF("Something went wrong", "OrderNotification");
                }
            }
            if (!Page.IsPostBack)
            {
                List<NotificationLogMapper> lstorderNotificationLog = new List<NotificationLogMapper>();
                // On first load, descending order is recorded in ViewState and the repeater is
                // bound once; postbacks keep the repeater's state until a search rebinds it.
                ViewState["Sortorder"] = "DESC";
                BindData();
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        protected void BindData()
        {
            try
            {
                // The query string values are parsed the same way as in Page_Load, so a search
                // postback still uses the original request's customer and operator.
                long customerId = Convert.ToInt32(Request.QueryString["customerId"]);
                bool isOperator = Convert.ToBoolean(Request.QueryString["isOperator"]);
                long operatorId = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["operatorId"])) && Convert.ToString(Request.QueryString["operatorId"]) != "undefined" ? Convert.ToInt32(Request.QueryString["operatorId"]) : 0;

                List<NotificationLogMapper> lstorderNotificationLog = new List<NotificationLogMapper>();
                OrderNotificationLogEntity orderNotificationLog = new OrderNotificationLogEntity();

                // This test uses the raw isCompor value, before any quotes are stripped.
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["isCompor"])))
                {
                    lstorderNotificationLog = orderNotificationLog.GetComporNotificationLog(customerId, Convert.ToString(searchAttestation.Value));
                }
                else
                {
                    // Here customerId is always the first argument, even for an operator, and the
                    // search text is passed untrimmed.
                    lstorderNotificationLog = orderNotificationLog.GetUserNotificationLog(customerId, isOperator, Convert.ToString(searchAttestation.Value), operatorId);
                }
                lstorderNotificationLog = ModifyList(lstorderNotificationLog);
                // The repeater shows the newest notifications first.
                rptOperatorAndPayor.DataSource = lstorderNotificationLog.OrderByDescending(x => x.CreatedDateTime).ToList();
                rptOperatorAndPayor.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Changes the given items in place and returns the same list. Both lookup tables are
        /// loaded once per call, not once per item.
        /// </summary>
        public List<NotificationLogMapper> ModifyList(List<NotificationLogMapper> lstorderNotificationLog)
        {
            List<OrderPrefix> orderprefix = new OrderPrefixEntity().GetAllOrderPrefix();
            List<ReceiptTemplate> lstReceiptTemplate = new ReceiptTemplateEntity().GetAllTemplates();
            foreach (var item in lstorderNotificationLog)
            {
                // Types 1–4 and 6 take their label from the receipt template with the matching
                // TemplateCode, and the label is null if no template has that code. Types 5 and
                // 7–9 use fixed text, and any other ID keeps the NotificationType the item already
                // has.
                if (item.NotificationTypeID == 1)
                {
                    item.NotificationType = lstReceiptTemplate.Where(x => x.TemplateCode == Convert.ToInt32(TemplateCode.RushDelayNotification)).Select(x => x.TemplateName).FirstOrDefault();
                }
                else if (item.NotificationTypeID == 2)
                {
                    item.NotificationType = lstReceiptTemplate.Where(x => x.TemplateCode == Convert.ToInt32(TemplateCode.ManualNotification)).Select(x => x.TemplateName).FirstOrDefault();
                }
                else if (item.NotificationTypeID == 3)
                {
                    item.NotificationType = lstReceiptTemplate.Where(x => x.TemplateCode == Convert.ToInt32(TemplateCode.ResendRecord)).Select(x => x.TemplateName).FirstOrDefault();
                }
                else if (item.NotificationTypeID == 4)
                {
                    item.NotificationType = lstReceiptTemplate.Where(x => x.TemplateCode == Convert.ToInt32(TemplateCode.ReReadRecord)).Select(x => x.TemplateName).FirstOrDefault();
                }
                else if (item.NotificationTypeID == 5)
                {
                    item.NotificationType = "Response Back To Recepient/Payor";
                }
                else if (item.NotificationTypeID == 6)
                {
                    item.NotificationType = lstReceiptTemplate.Where(x => x.TemplateCode == Convert.ToInt32(TemplateCode.ResendAttestation)).Select(x => x.TemplateName).FirstOrDefault();
                }
                else if (item.NotificationTypeID == 7)
                {
                    item.NotificationType = "Electronic Attestation SMS";
                }
                else if (item.NotificationTypeID == 8)
                {
                    item.NotificationType = "Resend Attestation SMS";
                }
                else if (item.NotificationTypeID == 9)
                {
                    item.NotificationType = "Late Return Notification";
                }

                // The two branches cover true, false and null. Online orders put a space between
                // the prefix and the number: prefix "AB" with OrderID 12 gives "AB 12", while
                // other orders give "AB12".
                if (item.IsOnlineOrder != null && Convert.ToBoolean(item.IsOnlineOrder))
                {
                    // Each item's OrderPrefixID must match a loaded prefix row, because .Prefix is
                    // read from the FirstOrDefault result.
                    var currentOrderPrefix= orderprefix.Where(x => x.ID == item.OrderPrefixID).FirstOrDefault().Prefix;
                    item.FormatedOrderID = currentOrderPrefix + " " + Convert.ToString(item.OrderID);
                }
                else if (item.IsOnlineOrder == null || item.IsOnlineOrder ==false)
                {
                    var currentOrderPrefix = orderprefix.Where(x => x.ID == item.OrderPrefixID).FirstOrDefault().Prefix;
                    item.FormatedOrderID = currentOrderPrefix + Convert.ToString(item.OrderID);
                }
                // The suffix is the Prefix value of the first row whose PrefixType equals the enum
                // name "Suffix".
                var suffixNumber = orderprefix.Where(x => x.PrefixType == Convert.ToString(OrderPrefixSuffix.Suffix)).FirstOrDefault().Prefix;
                // A primary order gets the bare suffix only when another row in this same list
                // names it as PrimaryOrderID. With suffix "X", order "AB12" becomes "AB12X". The
                // scan covers the whole list for each item.
                if (lstorderNotificationLog.Where(x => x.PrimaryOrderID == item.OrderID).ToList().Count > 0 && item.IsPrimaryOrder == true)
                {
                    item.FormatedOrderID = item.FormatedOrderID + suffixNumber;
                }
                else if (item.IsPrimaryOrder == false && item.ExtensionNumber>0)
                {
                    // An extension order gets the suffix plus its extension number, so "AB12" with
                    // suffix "X" and ExtensionNumber 2 becomes "AB12X2". Extensions numbered 0 or
                    // below get nothing added.
                    item.FormatedOrderID = item.FormatedOrderID + suffixNumber + Convert.ToString(item.ExtensionNumber);
                }
                // If the built text is empty, the bare OrderID is shown instead.
                item.FormatedOrderID = !string.IsNullOrEmpty(item.FormatedOrderID) ? item.FormatedOrderID : Convert.ToString(item.OrderID);
            }
            return lstorderNotificationLog;
        }

        /// <summary>
        /// Builds the same PDF as the generatePdf branch of Page_Load. The Order No header here is
        /// 15% wide instead of 10%, and the file name is different.
        /// </summary>
        protected void btnExport_Click(object sender, EventArgs e)
        {
            long customerId = Convert.ToInt32(Request.QueryString["customerId"]);
            bool isOperator = Convert.ToBoolean(Request.QueryString["isOperator"]);
            long operatorId = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["operatorId"])) && Convert.ToString(Request.QueryString["operatorId"]) != "undefined" ? Convert.ToInt32(Request.QueryString["operatorId"]) : 0;

            List<NotificationLogMapper> lstorderNotificationLog = new List<NotificationLogMapper>();
            // The operator and compor selection, and the trimmed search text, match the
            // generatePdf branch rather than BindData.
            lstorderNotificationLog = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["isCompor"])) ? new OrderNotificationLogEntity().GetComporNotificationLog(customerId, searchAttestation.Value.Trim()) : new OrderNotificationLogEntity().GetUserNotificationLog(isOperator? operatorId:customerId, isOperator, searchAttestation.Value.Trim(), operatorId);
            lstorderNotificationLog = ModifyList(lstorderNotificationLog);
            var table = CommonLogic.GetMyTable<NotificationLogMapper>(lstorderNotificationLog, new Func<NotificationLogMapper, Object>[] {
                                                                                 y => y.CreatedDateTime,
                                                                                 y => y.FormatedOrderID,
                                                                                 y => y.NotificationContent,
                                                                                 y => y.NotificationType
            });
            string style = "<style>table{border-collapse: collapse;page-break-inside: avoid;}table, th, td {border: 1px solid black;font-size: 20px;page-break-inside: avoid;}.equip{padding: 8px 20px 8px 0px;display: inline;}</style>";
            string createdDateTime = "Generated Date/Time : " + Convert.ToString(System.DateTime.Now) + "<br /><b style='font-size:25px;'>Order Notification(s) for : " + HttpUtility.HtmlEncode(userName.Text.Replace("'", "")) + "</b><br /><br />";
            table = "<thead style='display:table-header-group'><tr><td class='equip' align='left' width='19%' valign='top'>Date/Time of Order Notification</td><td class='equip' align='left' width='15%' valign='top'>Order No</td><td class='equip' align='left' width='20%' valign='top'>Notification Content</td><td class='equip' align='left' width='15%' valign='top'>Notification Type</td></tr></thead>" + table;
            table = style + createdDateTime + "<center><table>" + table + "</table></center>";
            new HiQPdfEntity().GeneratePDF(table, "NotificationLogList");
        }
    }
}
