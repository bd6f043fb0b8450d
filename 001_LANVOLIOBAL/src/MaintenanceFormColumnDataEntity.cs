/*
 * Reads, saves and deletes the per-device values recorded against maintenance form columns through
 * the inherited db context. Save inserts a record only when its id is 0, otherwise commits changes
 * the context already tracks, and returns false on any exception.
 */
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    public class MaintenanceFormColumnDataEntity : BaseEntity
    {
        /// <summary>
        /// Filters through each value's MaintenanceFormColumn, so only values whose column belongs
        /// to the given form come back; an unknown form id gives an empty list.
        /// </summary>
        public List<MaintenanceFormColumnData> GetMaintenanceFormColumnDataUsingFormId(long maintenanceFormId)
        {
            return db.MaintenanceFormColumnDatas.Where(x => x.MaintenanceFormColumn.MaintenanceFormId == maintenanceFormId).ToList();
        }

        public List<MaintenanceFormColumnData> GetMaintenanceFormColumnDataForDelete(long maintenanceColumnId)
        {
            return db.MaintenanceFormColumnDatas.Where(x => x.MaintenanceFormColumnId == maintenanceColumnId).ToList();
        }
        public MaintenanceFormColumnData GetMaintenanceFormColumnDataUsingColumnIDDeviceID(long ColumnID,long DeviceID)
        {
            // Returns null when nothing is recorded for that column and device. If several rows
            // match, no order is applied, so the database decides which one is returned.
            return db.MaintenanceFormColumnDatas.Where(x => x.MaintenanceFormColumnId == ColumnID && x.DeviceId== DeviceID).FirstOrDefault();
        }
        public bool Save(MaintenanceFormColumnData maintenanceFormColumnData)
        {
            try
            {
                if (maintenanceFormColumnData.MaintenanceFormColumnDataId == 0)
                {
                    db.MaintenanceFormColumnDatas.AddObject(maintenanceFormColumnData);
                }
                db.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
           
        }

        public void Delete(MaintenanceFormColumnData objMaintenanceFormColumnData)
        {
            if (objMaintenanceFormColumnData != null)
            {
                db.MaintenanceFormColumnDatas.DeleteObject(objMaintenanceFormColumnData);
                db.SaveChanges();
            }
        }
    }
}
