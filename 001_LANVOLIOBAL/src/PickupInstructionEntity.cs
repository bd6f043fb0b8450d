/*
 * Reads and writes PickupInstruction rows through the inherited db, soft-deleting them and
 * skipping rows with IsDeleted set in every LINQ lookup. Create makes an untracked object. Save
 * inserts the object when it is detached and otherwise only stamps UpdatedDate before committing,
 * and Delete relies on Save to persist the flag. Paged listing and counting run one stored
 * procedure in two modes, Data and Count.
 */
using LANVOLIO.DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class PickupInstructionEntity : BaseEntity
    {
        public PickupInstruction Create()
        {
            return db.PickupInstructions.CreateObject();
        }
        public void Save(PickupInstruction pickupInstruction)
        {
            // Detached means no context tracks the object yet, as with one fresh from Create, so
            // it is added and both timestamps are set; a tracked object only gets a new
            // UpdatedDate.
            if (pickupInstruction.EntityState == System.Data.Entity.EntityState.Detached)
            {
                pickupInstruction.CreatedDate = System.DateTime.Now;
                pickupInstruction.UpdatedDate = System.DateTime.Now;
                db.AddToPickupInstructions(pickupInstruction);
            }
            else
            {
                pickupInstruction.UpdatedDate = System.DateTime.Now;
            }
            db.SaveChanges();
        }
        public PickupInstruction GetByPickupInstructionID(int pickupInstructionID)
        {
            return (from x in db.PickupInstructions where x.ID == pickupInstructionID && x.IsDeleted == false select x).FirstOrDefault();
        }
        public List<PickupInstructionDetail> GetAllPickupInstructionDetail(string sortField, string sortDirection, int pageSize, int pageIndex)
        {
            System.Data.Entity.Core.Objects.ObjectParameter recordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            // The procedure needs the output parameter, but its value is not read here; callers
            // get the total from GetNoOfPickupInstructionDetail.
            return db.GetPickupInstructionDetail("Data", pageIndex, pageSize, sortField, sortDirection, recordCount).ToList();
        }
        public int GetNoOfPickupInstructionDetail()
        {
            System.Data.Entity.Core.Objects.ObjectParameter recordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            // ToList makes the procedure run and its results be read, and the output parameter
            // holds TotalRecordCount only after that, so its value must be read after this line.
            db.GetPickupInstructionDetail("Count", null, null, null, null, recordCount).ToList();
            return System.Convert.ToInt32(recordCount.Value);
        }

        public PickupInstruction GetPickupInstructionBylocationID(Int64 locationID)
        {
            // There is no orderby, so when several live rows share a location, the database
            // decides which one is returned.
            return (from x in db.PickupInstructions where x.LocationID==locationID && x.IsDeleted == false select x).FirstOrDefault();
        }
        public GetPickupInstructionData GetPickupInstructionData(int? locationID, int? pickupLocationID, int? deviceTypeID)
        {
            return db.GetPickupInstructionData(locationID, pickupLocationID, deviceTypeID).FirstOrDefault();
        }
        public void Delete(PickupInstruction pickupInstruction)
        {
            // Soft delete: the row stays in the table, and from now on the lookups here skip it.
            pickupInstruction.IsDeleted = true;
            this.Save(pickupInstruction);
        }
        public PickupInstruction GetPickupInstructionByLocationandDeviceTypeIdPickupLocationID(int locationID, int deviceTypeID,int pickupLocationID)
        {
            return (from x in db.PickupInstructions where x.DeviceTypeID == deviceTypeID &&
                    x.LocationID == locationID && x.PickuplocationID==pickupLocationID && x.IsDeleted == false select x).FirstOrDefault();
        }
        public PickupInstruction GetPickupInstructionByLocationandDeviceTypeId( int locationID, int deviceTypeID)
        {
            return (from x in db.PickupInstructions
                    where x.LocationID == locationID && x.DeviceTypeID == deviceTypeID && x.IsDeleted == false
                    select x).FirstOrDefault();
        }
        public PickupInstruction GetPickupInstructionDetailByDeviceLocationAndPickupLocation( int deviceTypeID,
            int locationID, int pickupLocationID)
        {
            return (from x in db.PickupInstructions
                    where x.DeviceTypeID == deviceTypeID && x.LocationID == locationID && x.PickuplocationID==pickupLocationID
                    && x.IsDeleted == false select x).FirstOrDefault();
        }
    }

}
