/*
 * Writes and reads blacklist log rows per customer; Save gives new rows a CreatedDate and stamps
 * UpdatedDate on tracked ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
namespace LANVOLIO.BAL
{
    public class CustomerBlackListEntity : BaseEntity
    {
        public void Save(CustomerBlackListLog customerBlackListLog)
        {
            if (customerBlackListLog.EntityState == System.Data.Entity.EntityState.Detached)
            {
                customerBlackListLog.CreatedDate = DateTime.Now;
                db.CustomerBlackListLogs.AddObject(customerBlackListLog);
            }
            else
            {
                customerBlackListLog.UpdatedDate = DateTime.Now;
            }
            db.SaveChanges();
        }
        public List<CustomerBlackListLog> GetCustomerBlackListLog(long customerId)
        {
            return db.CustomerBlackListLogs.Where(x => x.CustomerID == customerId).ToList();
        }
        public CustomerBlackListLog GetCustomerBlackListRecordByID(long customerId)
        {
            // Takes a customer ID, not a log ID, and returns the first of that customer's logs
            // with neither UpdatedBy nor UpdatedDate set, or null when none qualify.
            return db.CustomerBlackListLogs.Where(x => x.CustomerID == customerId && x.UpdatedBy == null && x.UpdatedDate == null).FirstOrDefault();
        }
    }
}
