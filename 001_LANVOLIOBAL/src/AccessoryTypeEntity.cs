/*
 * Serves accessory types from the inherited db context. It offers lookups by location restriction
 * or ID, a paged list and a count from one stored procedure run in "Data" or "Count" mode, a
 * duplicate-name check and saving. Delete asks three other entity classes for references, then
 * sets the deleted flag and reuses Save, so deleted rows stay in the table and the lookups here
 * filter them out by IsDeleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;


namespace LANVOLIO.BAL
{
    public class AccessoryTypeEntity : BaseEntity
    {
        /// <summary>
        /// To Get All Accessory Type By Location ID
        /// </summary>
        public List<AccessoryType> GetAllAccessoryTypeByLocationID(int locationID)
        {
            // Joins each type to its restriction rows on ID = RestrictedFor and keeps rows for the
            // given location whose RestrictedType is "accessory" in any letter case, dropping
            // deleted types. Distinct turns a type matched by several restriction rows into one
            // entry.
            return db.AccessoryTypes.Join(db.LocationRestrictions, at => at.ID, lr => lr.RestrictedFor, (at, lr) => new { at, lr }).Where(h => h.at.IsDeleted == false && h.lr.RestrictedType.ToLower() == "accessory" && h.lr.LocationID == locationID).Select(h => h.at).OrderBy(x => x.AccessoryTypeName).Distinct().ToList();
        }

        /// <summary>
        /// To Get All Accessory Type Detail
        /// </summary>
        public List<AccessoryTypeDetail> GetAllAccessoryTypeDetail(string sortField, string sortDirection, int pageSize, int pageIndex)
        {
            // The output parameter's value is not read here; the count comes from
            // GetNoOfAccessoryTypeDetail, which runs the same procedure in "Count" mode.
            System.Data.Entity.Core.Objects.ObjectParameter totalRecordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            return db.GetAccessoryTypeDetail("Data", pageIndex, pageSize, sortField, sortDirection, totalRecordCount).ToList();
        }

        /// <summary>
        /// To Get No. of Accessory Type Detail In The Database
        /// </summary>
        public Int32 GetNoOfAccessoryTypeDetail()
        {
            System.Data.Entity.Core.Objects.ObjectParameter totalRecordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            // ToList makes the procedure run and its result be read, which is needed before Entity
            // Framework fills the output parameter; the rows themselves are discarded.
            db.GetAccessoryTypeDetail("Count", null, null, null, null, totalRecordCount).ToList();
            return Convert.ToInt32(totalRecordCount.Value);
        }

        /// <summary>
        /// To Get Accessory Type By ID
        /// </summary>
        public AccessoryType GetAccessoryTypeByID(long accessoryTypeID)
        {
            return db.AccessoryTypes.Where(x => x.ID == accessoryTypeID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// To Check Duplicate Accessory Type Name
        /// </summary>
        public Boolean IsDuplicateAccessoryTypeName(string accessoryTypeName, int accessoryTypeID)
        {
            // The record being edited is excluded by its own ID, so saving a type under its
            // unchanged name is not reported as a duplicate; deleted types don't block reuse of a
            // name.
            return db.AccessoryTypes.Where(x => (x.AccessoryTypeName.Equals(accessoryTypeName, StringComparison.OrdinalIgnoreCase)) && x.ID != accessoryTypeID && x.IsDeleted == false).Any();
        }

        /// <summary>
        /// To Return New Empty Accessory Type Object
        /// </summary>
        public AccessoryType Create()
        {
            return db.AccessoryTypes.CreateObject();
        }

        /// <summary>
        /// To Save Accessory Type
        /// </summary>
        public void Save(AccessoryType accessoryType)
        {
            // A detached object from Create is not yet in the context, so it gets both timestamps
            // and is added; a tracked object only gets a fresh UpdatedDate.
            if (accessoryType.EntityState == System.Data.Entity.EntityState.Detached)
            {
                accessoryType.CreatedDate = DateTime.Now;
                accessoryType.UpdatedDate = DateTime.Now;
                db.AddToAccessoryTypes(accessoryType);
            }
            else
            {
                accessoryType.UpdatedDate = DateTime.Now;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// To Delete Accessory Type 
        /// </summary>
        public void Delete(AccessoryType accessoryType)
        {
            //Check For Associated Record In Inventory 
            InventoryEntity objInventoryEntity = new InventoryEntity();
            // Checks run in this order and the first reference found throws, so the type stays
            // unchanged when any inventory, order item or operator record uses it.
            if (objInventoryEntity.IsInventoryExistWithAccessoryTypeID(accessoryType.ID))
            {
                throw new Exception("Record not deleted successfully due to it's reference in Inventory record.");
            }

            //Check For Associated Record In EquipmentOrderDetail
            EquipmentOrderDetailEntity objEquipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            if (objEquipmentOrderDetailEntity.IsEquipmentOrderDetailExistWithAccessoryTypeID(accessoryType.ID))
            {
                throw new Exception("Record not deleted successfully due to it's reference in Equipment Order Item(s) record.");
            }

            //Check For Associated Record In Operator
            OperatorEntity objOperatorEntity = new OperatorEntity();
            if (objOperatorEntity.IsOperatorExistWithAccessoryTypeID(accessoryType.ID))
            {
                throw new Exception("Record not deleted successfully due to it's reference in Operator(s) record.");
            }

            // Soft delete: the row stays, and Save writes the flag with a new UpdatedDate.
            accessoryType.IsDeleted = true;
            Save(accessoryType);
        }

        public List<LANVOLIO.DAL.OperatorAccessibleAccessoryTypeList> OperatorAccessibleAccessoryTypeList(int deviceTypeID)
        {
            return db.OperatorAccessibleAccessoryTypeList(deviceTypeID).ToList();
        }
    }
}
