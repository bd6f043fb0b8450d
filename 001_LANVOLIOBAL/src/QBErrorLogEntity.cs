using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using LANVOLIO.DAL;
using LANVOLIO.Utility;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Errors logged by the QuickBooks sync.
    /// </summary>
    public class QBErrorLogEntity : BaseEntity
    {
        /// <summary>
        /// One page of the log sorted on ID; entityTypeID 0 means all entity types.
        /// </summary>
        public List<QBErrorLog> GETQBErrorLog(string sortField, string sortDirection, int entityTypeID, int pageSize, int pageIndex)
        {
            return GetQBErrorLogQuery(entityTypeID).Page(pageIndex, pageSize, x => x.ID, sortDirection.Equals("ASC", StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public int GETQBErrorLogCount(int entityTypeID)
        {
            return GetQBErrorLogQuery(entityTypeID).Count();
        }

        private IQueryable<QBErrorLog> GetQBErrorLogQuery(int entityTypeID)
        {
            return entityTypeID == 0 ? db.QBErrorLogs : db.QBErrorLogs.Where(x => x.EntityTypeId == entityTypeID);
        }

        /// <summary>
        /// Mails the errors of the last day to the QBErrorLogEmail address; nothing is sent when
        /// there are none.
        /// </summary>
        public void EmailErrorLogReport()
        {
            DateTime fromDate = DateTime.Now.AddDays(-1);
            List<QBErrorLog> errorLogs = db.QBErrorLogs.Where(x => x.CreatedDate >= fromDate).OrderBy(x => x.ID).ToList();
            if (errorLogs.Count == 0)
            {
                return;
            }

            string table = "<table border='1'><tr><td>Date/Time</td><td>Error Code</td><td>Error Description</td><td>Entity ID</td></tr>"
                + CommonLogic.GetMyTable(errorLogs, x => x.CreatedDate, x => x.ErrorCode, x => System.Web.HttpUtility.HtmlEncode(x.ErrorDescription), x => x.EntityID)
                + "</table>";
            MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
            MailAddress toAddress = new MailAddress(CommonLogic.GetConfigValue("QBErrorLogEmail"));
            CommonLogic.SendMail(fromAddress, toAddress, null, null, table, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – QuickBooks Error Log", "QB Error Log Report", 0);
        }
    }
}
