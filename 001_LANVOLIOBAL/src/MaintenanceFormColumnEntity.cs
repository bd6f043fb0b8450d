/*
 * Queries, saves and deletes the columns defined for a maintenance form through the inherited db
 * context. Save inserts only columns whose id is 0 and reports any failure as false rather than
 * throwing.
 */
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    public class MaintenanceFormColumnEntity : BaseEntity
    {
        /// <summary>
        /// Returns the form's columns except those whose ids appear in TagIds, which the query
        /// sends as an IN list. With TagIds {3, 7} and form 5, every column of form 5 other than 3
        /// and 7 comes back, and an empty list excludes nothing.
        /// </summary>
        public List<MaintenanceFormColumn> GetAllMaintenanceForm(List<long> TagIds, long FormId)
        {
            return db.MaintenanceFormColumns.Where(x => !TagIds.Contains(x.MaintenanceFormColumnId) && x.MaintenanceFormId == FormId).ToList();
        }

        public List<MaintenanceFormColumn> GetMaintenanceFormColumnUsingFormId(long formId)
        {
            return db.MaintenanceFormColumns.Where(x => x.MaintenanceFormId == formId).ToList();
        }

        public MaintenanceFormColumn GetMaintenanceFormUsingId(long maintenanceFormColumnId)
        {
            return db.MaintenanceFormColumns.Where(x => x.MaintenanceFormColumnId == maintenanceFormColumnId).FirstOrDefault();
        }

        public bool Save(MaintenanceFormColumn maintenanceFormColumn)
        {
            try
            {
                if (maintenanceFormColumn.MaintenanceFormColumnId == 0)
                {
                    db.MaintenanceFormColumns.AddObject(maintenanceFormColumn);
                }
                db.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
           
        }

        public void Delete(MaintenanceFormColumn objMaintenanceFormColumn)
        {
            // Expects a non-null column attached to this context, since it goes straight to
            // DeleteObject.
            db.DeleteObject(objMaintenanceFormColumn);
            db.SaveChanges();
        }
    }
}
