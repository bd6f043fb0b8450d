/*
 * Reads and saves notes attached to an inventory row, returning them newest first. `Create`
 * produces an untracked note and `Save` stamps `CreatedDate` and adds it only when it is not yet
 * tracked, then commits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    public class InventoryNoteEntity : BaseEntity
    {
        #region Select Methods
        public List<InventoryNote> GetLatestInventoryNoteByInventoryID(int inventoryID)
        {
            // Returns at most the three most recent notes for a short preview; the full list comes
            // from the method below.
            return db.InventoryNotes.Where(x => x.InventoryID == inventoryID).OrderByDescending(x => x.CreatedDate).Take(3).ToList();
        }

        public List<InventoryNote> GetAllInventoryNoteByInventoryID(int inventoryID)
        {
            return db.InventoryNotes.Where(x => x.InventoryID == inventoryID).OrderByDescending(x => x.CreatedDate).ToList();
        }

        public List<InventoryNoteRecord> GetInventoryNoteRecordByInventoryID(int inventoryID)
        {
            return db.rptInventoryNoteRecord(inventoryID).ToList();
        }
        #endregion

        #region Create Methods
        public InventoryNote Create()
        {
            return db.InventoryNotes.CreateObject();
        }

        #endregion
        #region Save Methods
        public void Save(InventoryNote inventoryNote)
        {
            // Existing notes are saved without touching any timestamp; only new detached notes get
            // `CreatedDate`.
            if (inventoryNote.EntityState == System.Data.Entity.EntityState.Detached)
            {
                inventoryNote.CreatedDate = DateTime.Now;
                db.InventoryNotes.AddObject(inventoryNote);
            }
            db.SaveChanges();
        }
        #endregion
    }
}
