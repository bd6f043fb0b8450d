/*
 * Marks an equipment order as locked while it is processed by writing a lock row. Unlocking
 * records the outcome and sets IsDeleted on that row. An order counts as locked while any of its
 * rows is not deleted, so unlocked rows stay as history and supply the latest successful
 * transaction date per payment method.
 */
using LANVOLIO.DAL;
using System;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class LockOrderProcessEntity : BaseEntity
    {
        public DateTime? GetLastTransactionDateOfOrderByEquipmentOrderID(long equipmentOrderID, int paymentMethodId)
        {
            // Only rows with Status true and the given payment method are considered. The newest
            // CreatedDate wins, and null means there is none.
            LockOrderProcess lockOrderProcess = db.LockOrderProcesses.Where(x => x.EquipmentOrderID == equipmentOrderID && x.PaymentMethodID == paymentMethodId && x.Status == true).OrderByDescending(x => x.CreatedDate).FirstOrDefault();
            if (lockOrderProcess != null)
            {
                return lockOrderProcess.CreatedDate;
            }
            return null;
        }
        public LockOrderProcess GetLockOrderProcessByEquipmentOrderID(long equipmentOrderID)
        {
            return db.LockOrderProcesses.Where(x => x.EquipmentOrderID == equipmentOrderID && x.IsDeleted == false).FirstOrDefault();
        }
        public bool IsOrderLockForOrderProcess(long equipmentOrderID)
        {
            return db.LockOrderProcesses.Where(x => x.EquipmentOrderID == equipmentOrderID && x.IsDeleted == false).Count() > 0 ? true : false;
        }
        public void LockOrderProcessRecord(long equipmentOrderID, long loggedUserID, string statusMsg)
        {
            // The object from Create is Detached, so Save overwrites the CreatedDate set below
            // with its own timestamp.
            LockOrderProcess lockOrderProcess = Create();
            lockOrderProcess.EquipmentOrderID = equipmentOrderID;
            lockOrderProcess.StatusMsg = statusMsg;
            lockOrderProcess.Description = "";
            lockOrderProcess.CreatedDate = DateTime.Now;
            lockOrderProcess.CreatedBy = loggedUserID;
            Save(lockOrderProcess);
        }
        public void UnlockOrderProcessRecord(long equipmentOrderID, bool status, int? paymentMethodID, string statusMsg, string description)
        {
            // Only the first non-deleted row is closed; when there is no active lock, nothing
            // changes.
            LockOrderProcess lockOrderProcess = GetLockOrderProcessByEquipmentOrderID(equipmentOrderID);
            if (lockOrderProcess != null)
            {
                lockOrderProcess.StatusMsg = statusMsg;
                lockOrderProcess.Description = description;
                lockOrderProcess.Status = status;
                lockOrderProcess.PaymentMethodID = paymentMethodID;
                lockOrderProcess.IsDeleted = true;
                Save(lockOrderProcess);
            }
        }
        public LockOrderProcess Create()
        {
            return db.LockOrderProcesses.CreateObject();
        }

        public void Save(LockOrderProcess lockOrderProcess)
        {
            // New rows get CreatedDate here; updates leave it as it was.
            if (lockOrderProcess.EntityState == System.Data.Entity.EntityState.Detached)
            {
                lockOrderProcess.CreatedDate = DateTime.Now;
                db.AddToLockOrderProcesses(lockOrderProcess);
            }
            db.SaveChanges();
        }
    }
}
