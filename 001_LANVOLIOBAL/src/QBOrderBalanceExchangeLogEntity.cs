/*
 * Gives access to QBOrderBalanceExchangeLog rows: the latest log by highest ID, plus the
 * Create-then-Save pair for writing a new one.
 */
using System.Linq;
using LANVOLIO.DAL;
namespace LANVOLIO.BAL
{
    public class QBOrderBalanceExchangeLogEntity : BaseEntity
    {
        public QBOrderBalanceExchangeLog GetLastQBOrderBalanceExchangeLog()
        {
            // The highest ID is taken as the latest entry; deleted flags are not checked, and an
            // empty table yields null.
            return db.QBOrderBalanceExchangeLogs.OrderByDescending(x => x.ID).FirstOrDefault();
        }
        /// <summary>
        /// Create an QBOrderBalanceExchangeLog object
        /// </summary>
        /// <returns>QBOrderBalanceExchangeLog object created</returns>
        public QBOrderBalanceExchangeLog Create()
        {
            return db.QBOrderBalanceExchangeLogs.CreateObject();
        }
        /// <summary>
        /// Save QBOrderBalanceExchangeLog object
        /// </summary>
        /// <param name="qbOrderBalanceExchangeLog"></param>
        public void Save(QBOrderBalanceExchangeLog qbOrderBalanceExchangeLog)
        {
            if (qbOrderBalanceExchangeLog.EntityState == System.Data.Entity.EntityState.Detached)
            {
                // A Detached object is new and gets added; an attached one is already tracked, so
                // SaveChanges just writes its edits.
                db.QBOrderBalanceExchangeLogs.AddObject(qbOrderBalanceExchangeLog);
            }
            db.SaveChanges();
        }
    }
}
