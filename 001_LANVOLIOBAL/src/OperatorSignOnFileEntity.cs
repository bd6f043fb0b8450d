using LANVOLIO.DAL;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Sign-on files tie an operator to locations and device types; reads skip rows with IsDeleted
    /// set.
    /// </summary>
    public class OperatorSignOnFileEntity : BaseEntity
    {

        #region Operator Sign On File Methods

        /// <summary>
        /// Create operator sign on file object.
        /// </summary>
        /// <returns></returns>
        public OperatorSignOnFile Create()
        {
            return db.OperatorSignOnFiles.CreateObject();
        }

        /// <summary>
        /// Save Operator Sign On File data in database.
        /// </summary>
        /// <returns></returns>
        public void Save(OperatorSignOnFile operatorSignOnFile)
        {
            // A detached object is new and gets only CreatedDate; a tracked one gets only
            // UpdatedDate, so a new row has no update date.
            if (operatorSignOnFile.EntityState == System.Data.Entity.EntityState.Detached)
            {
                //set Created date
                operatorSignOnFile.CreatedDate = System.DateTime.Now;
                // Adding attaches the object to this context, so it must not already belong to
                // another context.
                this.db.AddToOperatorSignOnFiles(operatorSignOnFile);
            }
            else
            {
                //set updated date
                operatorSignOnFile.UpdatedDate = System.DateTime.Now;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// Get associated company information
        /// </summary>
        /// <returns></returns>
        public List<AssociatedCompanySignOnFileData> GetAssociatedCompanySignOnFileData(long operatorID, bool isSuperAdmin, long userID)
        {
            return db.AssociatedCompanySignOnFileData(operatorID, isSuperAdmin, userID).ToList();
        }

        /// <summary>
        /// Get associated location list
        /// </summary>
        /// <returns></returns>
        public List<OperatorSignOnFileLocationData> GetOperatorSignOnFileLocationData(long operatorID, bool isSuperAdmin, long userID, int operatorSignOnFileID)
        {
            return db.OperatorSignOnFileLocationData(operatorID, isSuperAdmin, userID, operatorSignOnFileID).ToList();
        }

        /// <summary>
        /// Get sign on file device mapping data for selected locations
        /// </summary>
        /// <returns></returns>
        public List<SignOnFileDeviceMappingRevised> GetSignOnFileDeviceMappingData(string locationIDs, int operatorSignOnFileID)
        {
            // locationIDs is passed through as one string, and its format is whatever the database
            // function expects.
            return db.SignOnFileDeviceMappingRevised(locationIDs, operatorSignOnFileID).ToList();
        }

        /// <summary>
        /// Get operator sign on file by id
        /// </summary>
        /// <returns></returns>
        public OperatorSignOnFile GetOperatorSignOnFileByID(int operatorSignOnFileID)
        {
            return db.OperatorSignOnFiles.Where(x => x.ID == operatorSignOnFileID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Get associated company information
        /// </summary>
        /// <returns></returns>
        public List<AssociatedCompanyDataByOperator> GetAssociatedCompanyDataByOperatorID(long operatorID, bool isSuperAdmin, long userID, int locationID, int deviceTypeID)
        {
            return db.AssociatedCompanyDataByOperatorID(operatorID, isSuperAdmin, userID, locationID, deviceTypeID).ToList();
        }

        /// <summary>
        /// Check operator has signon location
        /// </summary>
        /// <param name="operatorID"></param>
        /// <param name="locationID"></param>
        /// <param name="deviceTypeID"></param>
        /// <returns></returns>
        public bool IsOperatorHasSignOnLocation(long operatorID, int locationID, int deviceTypeID)
        {
            // A match needs a location row with both the location and the device type under a
            // sign-on file that is not deleted; any one such row is enough.
            return (from singOnFile in db.SignOnFileLocations
                    join optSign in db.OperatorSignOnFiles on singOnFile.OperatorSignOnFileID equals optSign.ID
                    where singOnFile.LocationID == locationID && singOnFile.DeviceTypeID == deviceTypeID && optSign.OperatorID == operatorID && optSign.IsDeleted == false
                    select optSign.OperatorID).Any();
        }

        /// <summary>
        /// To delete operator sign on file
        /// </summary>
        public void DeleteOperatorSignOnFile(int operatorSignOnFileID)
        {
            db.DeleteOperatorSignOnFile(operatorSignOnFileID);
        }

        /// <summary>
        /// To set new operator ID
        /// </summary>
        /// <param name="newOperatorID"></param>
        /// <param name="existingOperatorID"></param>
        /// <returns></returns>
        public void SetNewOperatorSignOnData(long newOperatorID, long existingOperatorID)
        {
            // Runs directly in the database with no SaveChanges, so entities already loaded in
            // this context keep the old operator ID.
            db.SetNewOperatorSignOnData(newOperatorID, existingOperatorID);
        }

        #endregion
    }
}
