using LANVOLIO.DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Operators are soft-deleted through IsDeleted, and a last name of "testopt" in any case is
    /// hidden from reads and never saved.
    /// </summary>
    public class OperatorEntity : BaseEntity
    {
        #region Operator Methods

        /// <summary>
        /// Check Operator is exist or not with device type id
        /// </summary>
        /// <param name="deviceTypeId"></param>
        /// <returns></returns>
        public bool IsOperatorExistWithDeviceTypeID(int deviceTypeId)
        {
            return (from x in db.Operators where x.DeviceTypeID == deviceTypeId && x.IsDeleted == false select x).Any();
        }

        /// <summary>
        /// Check Operator is exist or not with accessory type id
        /// </summary>
        /// <param name="accessoryTypeId"></param>
        /// <returns></returns>
        public bool IsOperatorExistWithAccessoryTypeID(int accessoryTypeId)
        {
            return (from x in db.Operators where x.AccessoryTypeID == accessoryTypeId && x.IsDeleted == false select x).Any();
        }

        /// <summary>
        /// Method to get Operator by ID from database.
        /// </summary>
        /// <param name="OperatorID">Operator ID to get Operator</param>
        /// <returns></returns>
        public Operator GetOperatorByID(long operatorID)
        {
            // Deleted operators and "testopt" operators return null here, so Save treats such an
            // ID as not found and inserts a copy.
            return (from x in db.Operators where x.ID == operatorID && x.IsDeleted == false && x.LastName.ToLower() != "testopt" select x).FirstOrDefault();
        }

        /// <summary>
        /// Method to get all Operators from database.
        /// </summary>
        /// <returns></returns>
        public List<Operator> GetAllOperatorByCustomerID(long customerID)
        {
            return (from x in db.Operators where x.CustomerID == customerID && x.IsDeleted == false && x.LastName.ToLower() != "testopt" orderby x.FirstName, x.LastName select x).ToList();
        }

        /// <summary>
        /// Method to get Default Operator by "CustomerID" from database.
        /// </summary>
        /// <param name="customerID">Customer ID to get Default Operator.</param>
        /// <returns></returns>
        public Operator GetDefaultOperatorByCustomerID(long customerID)
        {
            return (from x in db.Operators where x.CustomerID == customerID && x.IsDefault == true && x.IsDeleted == false && x.LastName.ToLower() != "testopt" select x).FirstOrDefault();
        }

        /// <summary>
        /// Method to get all list of other Operator details by CustomerID.
        /// </summary>
        /// <param name="customerID">Customer ID to get Another Operator List.</param>
        /// <returns></returns>
        public List<Operator> GetAllOtherOperatorByCustomerID(long customerID)
        {
            return (from x in db.Operators where x.CustomerID == customerID && x.IsDefault == false && x.IsDeleted == false && x.LastName.ToLower() != "testopt" select x).ToList();
        }

        /// <summary>
        /// Create Operator object.
        /// </summary>
        /// <returns></returns>
        public Operator Create()
        {
            return db.Operators.CreateObject();
        }

        /// <summary>
        /// Save Default Operator data in database.
        /// </summary>
        /// <param name="defaultOperators"></param>
        /// <returns></returns>
        public void SaveDefaultOperator(Operator defaultOperators, long customerID)
        {
            //Set IsDefault = false for existing default operator
            if (customerID > 0)
            {
                // A separate OperatorEntity is used for the lookup, so the change below is saved
                // by this.db only when both share the scoped context.
                Operator defaultOpt = new OperatorEntity().GetDefaultOperatorByCustomerID(Convert.ToInt64(customerID));
                // Only a different operator is demoted, so re-saving the current default leaves
                // one default instead of clearing it.
                if (defaultOpt != null && defaultOperators.ID != defaultOpt.ID)
                {
                    defaultOpt.IsDefault = false;
                    db.SaveChanges();
                }
            }
            //Save Operator details
            if (defaultOperators != null && !String.IsNullOrEmpty(defaultOperators.LastName))
            {
                defaultOperators.CustomerID = customerID;
                defaultOperators.IsDefault = true;
                this.Save(defaultOperators);
            }
        }

        /// <summary>
        /// Save another Operator data in database.
        /// </summary>
        /// <returns></returns>
        public void SaveAnotherOperator(List<Operator> operatorList, Operator operatorObj, long customerID)
        {
            //get exsting operator IDs for this customer from db
            List<long> dbOptIDList = db.Operators.Where(x => x.CustomerID == customerID && x.IsDefault == false && x.IsDeleted == false).Select(x => x.ID).ToList();

            //get operator IDs from operator list posted on this method
            List<long> selfOptIDList = operatorList.Where(x => x.CustomerID == customerID && x.ID != 0).Select(x => x.ID).ToList();
            if (operatorObj != null)
            {
                selfOptIDList.Add(operatorObj.ID);
            }

            //Get id which does not exist in posted list and to be deleted 
            List<long> removeIdList = dbOptIDList.Except(selfOptIDList).ToList();

            //checking operator reference in eqipment order detail   removeIdList
            if (db.EquipmentOrderDetails.Where(x => removeIdList.Contains(x.OperatorID)).FirstOrDefault() != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in Equipment Order Detail record.");
            }


            //remove list of operator from data
            foreach (long id in removeIdList)
            {
                // GetOperatorByID skips "testopt" rows, so such an ID yields null here.
                var DeleteList = this.GetOperatorByID(id);
                this.Delete(DeleteList);
            }

            //Save Operator details
            foreach (Operator opt in operatorList)
            {
                opt.CustomerID = customerID;
                opt.IsDefault = false;
                this.Save(opt);
            }
        }

        /// <summary>
        /// Save Operator data in database.
        /// </summary>
        /// <returns></returns>
        public long Save(Operator operators)
        {
            long operatorID = 0;
            //Added a new rule in this method because a new form has been created (New Customer - Wizard, Sidebar and Edit Customer Wizard) to add Transport Plan with new customer
            //On save of such new operator e.g. TestOPT shouldn't get added to the Operator Table. For this, this condition has been added
            if (operators.LastName.ToLower() != "testopt")
            {
                // Only a detached object with ID 0 is inserted directly; everything else is copied
                // onto the stored row.
                if (operators.EntityState == System.Data.Entity.EntityState.Detached && operators.ID == 0)
                {
                    operators.CreatedDate = System.DateTime.Now;
                    operators.UpdatedDate = System.DateTime.Now;
                    db.Operators.AddObject(operators);
                }
                else
                {
                    OperatorEntity entity = new OperatorEntity();
                    Operator dbOperator = entity.GetOperatorByID(operators.ID);

                    //if not found create new
                    if (dbOperator == null)
                    {
                        dbOperator = new Operator();
                        dbOperator.FirstName = operators.FirstName; dbOperator.LastName = operators.LastName; dbOperator.MiddleName = operators.MiddleName;
                        dbOperator.HeightFeet = operators.HeightFeet; dbOperator.HeightInch = operators.HeightInch; dbOperator.Weight = operators.Weight;
                        dbOperator.EmailId = operators.EmailId; dbOperator.DOB = operators.DOB; dbOperator.ExpiryDate = operators.ExpiryDate;
                        dbOperator.CellNumber = operators.CellNumber;
                        dbOperator.HomeNumber = operators.HomeNumber; dbOperator.Note = operators.Note; dbOperator.LicenceNo = operators.LicenceNo;
                        dbOperator.IsDefault = operators.IsDefault; dbOperator.CustomerID = operators.CustomerID;
                        dbOperator.CreatedDate = System.DateTime.Now;
                        dbOperator.UpdatedDate = System.DateTime.Now;
                        db.Operators.AddObject(dbOperator);

                    }
                    else
                    {
                        //if operator is found then update it.
                        dbOperator.FirstName = operators.FirstName; dbOperator.LastName = operators.LastName; dbOperator.MiddleName = operators.MiddleName;
                        dbOperator.HeightFeet = operators.HeightFeet; dbOperator.HeightInch = operators.HeightInch; dbOperator.Weight = operators.Weight;
                        dbOperator.EmailId = operators.EmailId; dbOperator.DOB = operators.DOB; dbOperator.ExpiryDate = operators.ExpiryDate;
                        dbOperator.CellNumber = operators.CellNumber;
                        dbOperator.HomeNumber = operators.HomeNumber; dbOperator.Note = operators.Note; dbOperator.LicenceNo = operators.LicenceNo;
                        // CustomerID keeps its stored value, so an update never moves an operator
                        // to another customer.
                        dbOperator.IsDefault = operators.IsDefault; dbOperator.CustomerID = dbOperator.CustomerID;
                        dbOperator.UpdatedDate = System.DateTime.Now;
                    }
                }


                db.SaveChanges();
                //return newly created operator id
                operatorID = operators.ID;
                return operatorID;
            }
            return operatorID;
        }

        /// <summary>
        /// Method to make "IsDeleted" flag true to delete Operator data from database.
        /// </summary>
        /// <param name="CustomerID">Customer ID to get Operator List.</param>
        /// <returns></returns>
        public void DeleteOperatorsByCustomerId(long customerID)
        {
            //make IsDeleted true
            List<Operator> optLst = (from x in db.Operators where x.CustomerID == customerID && x.IsDeleted == false select x).ToList();
            foreach (Operator opt in optLst)
            {
                this.Delete(opt);
            }
        }

        /// <summary>
        /// Delete operator and remove occupants associated with operator
        /// </summary>
        /// <param name="operators"></param>
        public void Delete(Operator operators)
        {
            // Occupants are removed before the flag is set, so a failed save still leaves them
            // removed.
            new OccupantEntity().RemoveOccupantByOperatorID(operators.ID);
            operators.IsDeleted = true;
            this.Save(operators);
        }

        ///<summary>
        ///Get Operator List By First\LastName For Autocomplete
        ///</summary>
        ///<param name="txt"></param>
        ///<return></return>
        public List<GetOperatorBySearch_Result> GetOperatorBySearch(string searchText)
        {
            return db.GetOperatorBySearch(searchText).ToList();
        }

        #endregion

        /// <summary> GetOperatorID
        /// Gets OperatorID for selected FirstName & LastName & CustomerID
        /// /// </summary>
        /// <param name="FirstName"></param>
        /// <param name="LastName"></param>
        /// <param name="customerID"></param>
        /// <returns></returns>
        public long CheckOperatorExistsByFirstLastNameAndCustID(string FirstName, string LastName, long customerID)
        {
            long operatorID = 0;
            try
            {
                // Duplicate names return the first matching ID; the empty catch turns any other
                // failure into 0, same as not found.
                operatorID = db.Operators.Where(x => x.FirstName.Equals(FirstName, StringComparison.OrdinalIgnoreCase)
                                             && x.LastName.Equals(LastName, StringComparison.OrdinalIgnoreCase) && x.CustomerID == customerID
                                             && x.IsDeleted == false).Select(x => x.ID).FirstOrDefault();

            }
            catch (Exception)
            {
            }
            return operatorID;


        }

        /// <summary> UpdateOperator
        /// Updates operator device and accessory type
        /// /// </summary>
        /// <param name="operatorid"></param>
        /// <param name="Devicetypeid"></param>
        /// <param name="Accessorytypeid"></param>
        ///<returns></returns>
        public void UpdateOperator(long operatorid, int Devicetypeid, int? Accessorytypeid)
        { Operator operatordt = db.Operators.Where(x => x.ID == operatorid).FirstOrDefault();
            // An unknown operatorid yields null here and this line throws; deleted operators are
            // still updated.
            operatordt.DeviceTypeID = Devicetypeid;
            operatordt.AccessoryTypeID = Accessorytypeid;
            db.SaveChanges();
        }
    }
}
