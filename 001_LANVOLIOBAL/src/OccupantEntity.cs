/*
 * Manages occupant records tied to operators, with all reads and writes going through the context
 * db. Deletes are soft: rows get IsDelete set, and the single-occupant lookup and the per-operator
 * list skip those rows. Every write ends in Save or UpdateOccupant, which stamp the dates and call
 * SaveChanges. Several methods copy occupants between operators (a searched occupant, an
 * operator's whole list, or the operator's own details as the default occupant). The
 * service-facing methods build response objects, marking success with ServicesConstant.StatusCode
 * or failure with an empty StatusCode and a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
using System.Data.Entity.Core.Objects;
using LANVOLIO.BAL.ServiceClass;

namespace LANVOLIO.BAL
{
    public class OccupantEntity: BaseEntity
    {
        /// <summary>
        /// Copies the found occupant's body, notes and device fields into a new row owned by the
        /// requesting OperatorID. The copy is never the default, and the source row is left
        /// unchanged.
        /// </summary>
        public void AddSearchedOccupant(OccupantresponseSearch occupantresponseSearch)
        {
            Occupant occupant = new Occupant();
            Occupant _occupant = GetOccupantByID(occupantresponseSearch.OccupantID);
            occupant.FirstName = _occupant.FirstName;
            occupant.LastName = _occupant.LastName;
            occupant.MiddleName = _occupant.MiddleName;
            occupant.HeightFeet = _occupant.HeightFeet;
            occupant.Weigth = _occupant.Weigth;
            occupant.HeightInch = _occupant.HeightInch;
            occupant.Notes = _occupant.Notes;
            occupant.OperatorID = occupantresponseSearch.OperatorID;
            occupant.IsDefault = false;
            occupant.DeviceTypeID = _occupant.DeviceTypeID;
            occupant.DeviceStyle = _occupant.DeviceStyle;
            occupant.AccessoryTypeID = _occupant.AccessoryTypeID;
            Save(occupant);
        }

        public void RemoveOccupantByOperatorID(Int64 OperatorId)
        {
            // Rows that are already deleted are included and saved again, which only refreshes
            // their UpdatedDate.
            var _lsttOccupant = db.Occupants.Where(x => x.OperatorID == OperatorId).ToList();

            foreach (var _Occupant in _lsttOccupant)
            {
                _Occupant.IsDelete = true;
                // Each row is committed with its own SaveChanges call. A failure partway leaves
                // the earlier rows already marked deleted.
                Save(_Occupant);
            }
        }

        public Occupant Create()
        {
            // The returned object is not yet added to the context. Passing it to Save with ID 0
            // inserts it.
            return db.Occupants.CreateObject();
        }

        public List<Occupant> OccupantList(long OperatorID)
        {
            // OrderByDescending on a bool puts IsDefault true first, so an operator's default
            // occupant heads the list.
            List<Occupant> OccupantList = db.Occupants.Where(x => x.OperatorID == OperatorID && x.IsDelete == false).OrderByDescending(x => x.IsDefault ).ToList();
            return OccupantList;
        }

        public Occupant GetOccupantByID(long OccupantID)
        {
            Occupant Occupant = db.Occupants.Where(x => x.ID == OccupantID && x.IsDelete == false).FirstOrDefault();
            return Occupant;
        }

        public List<GetOperatorOccupantList_Result> GetOperatorOccupantList(long CustomerID)
        {
            // The stored procedure takes an int. A CustomerID above Int32.MaxValue makes
            // Convert.ToInt32 throw OverflowException.
            var _lstOcupant = db.GetOperatorOccupantList(Convert.ToInt32(CustomerID)).ToList();
            return _lstOcupant;
        }
        public ListOperatorResponse GetAllOperatorOccupantByCustomerID(OperatorOccupantRequest operatorOccupantRequest)
        {
            ListOperatorResponse listOperatorResponse = new ListOperatorResponse();
            listOperatorResponse.listOperator = new List<OperatorResponse>();
            try
            {

                List<GetOperatorOccupantList_Result> lstOperatorOccupantList = new List<GetOperatorOccupantList_Result>();
                lstOperatorOccupantList = GetOperatorOccupantList(operatorOccupantRequest.CustomerID);

                // An empty result is not an error. It returns an empty list with the NoRecord
                // message and an empty StatusCode.
                if (lstOperatorOccupantList == null || lstOperatorOccupantList.Count == 0)
                {
                    listOperatorResponse.StatusCode = string.Empty;
                    listOperatorResponse.Message = LANVOLIO.BAL.ServiceClass.ServicesConstant.NoRecord;
                    return listOperatorResponse;
                }


                foreach (var _operatorOccupant in lstOperatorOccupantList)
                {
                    listOperatorResponse.listOperator.Add(new OperatorResponse()
                    {
                        FullName = _operatorOccupant.OperatorOccupantName,
                        OperatorID = _operatorOccupant.OperatorID,
                        OccupantID = _operatorOccupant.OccupantID,
                        OperatorIDOccupantID = Convert.ToString(_operatorOccupant.OperatorID + "-" + _operatorOccupant.OccupantID),
                        IsDefaultOccupant = Convert.ToBoolean(_operatorOccupant.IsDefaultOccupant)
                    });


                }
                var _bIsSameOperatorOccupant = new DeviceTypeEntity().IsOperatorOccupantSame(operatorOccupantRequest.DeviceID);

                if (_bIsSameOperatorOccupant)
                {
                    // When the device reports operator and occupant as the same, only entries with
                    // OccupantID 0 are kept, that is, rows naming an operator alone.
                    listOperatorResponse.listOperator = listOperatorResponse.listOperator.Where(x => x.OccupantID == 0).ToList();
                }

                listOperatorResponse.StatusCode = ServicesConstant.StatusCode;
                return listOperatorResponse;

            }
            catch (Exception ex)
            {
                listOperatorResponse.StatusCode = string.Empty;
                listOperatorResponse.Message = LANVOLIO.BAL.ServiceClass.ServicesConstant.SomeErrorOccure;
                // Any exception, including one from the stored procedure or the device check, ends
                // up here. Its full text goes into ErrorMessage.
                listOperatorResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listOperatorResponse;
            }
        }

        public List<OccupantresponseSearch> GetOccupantBySearch(SearchExistingOccupant searchExistingOccupant)
        {
            var _lstOccupant = GetOccupantBySearch(searchExistingOccupant.SearchText, searchExistingOccupant.CustomerID);

            // Drops the requester's own occupants so the search offers only those belonging to
            // other operators of the customer.
            _lstOccupant = _lstOccupant.Where(x => x.OperatorID != searchExistingOccupant.OperatorID).ToList();

            List<OccupantresponseSearch> _occupantresponseSearch = new List<OccupantresponseSearch>();
            if (_lstOccupant != null && _lstOccupant.Count > 0)
            {
                foreach (var _Occupant in _lstOccupant)
                {
                    OccupantresponseSearch _SingleOccupant = new OccupantresponseSearch();
                    // A null CustomerID from the search result becomes 0 in the response.
                    _SingleOccupant.CustomerID = (_Occupant.CustomerID == null) ? 0 : Convert.ToInt64(_Occupant.CustomerID);
                    _SingleOccupant.CustomerName = _Occupant.CustomerName;
                    _SingleOccupant.OccupantName = _Occupant.OccupantName;
                    _SingleOccupant.OperatorName = _Occupant.OperatorName;
                    _SingleOccupant.OccupantID = _Occupant.OccupantID;
                    _SingleOccupant.OperatorID = _Occupant.OperatorID;
                    _occupantresponseSearch.Add(_SingleOccupant);
                }
            }

            return _occupantresponseSearch;
        }
        public List<GetOccupantBySearch_Result> GetOccupantBySearch(string searchText, long CustomerID)
        {
            var OccupantList = db.GetOccupantBySearch(searchText, CustomerID).ToList();

            return OccupantList;
        }

        public string GetOperatorOccupantName(long CustomerID, long OperatorID, long? OccupantID)
        {
            string OperatorOccupantName = string.Empty; ;
            LANVOLIO.DAL.Operator Operator = db.Operators.Where(x => x.ID == OperatorID).FirstOrDefault();
            // When an occupant ID is given, the result is "OpFirst OpLast / OccFirst OccLast". It
            // is empty if either record is missing. This occupant lookup does not filter on
            // IsDelete.
            if (OccupantID > 0 && OccupantID != null)
            {
                Occupant Occupant = db.Occupants.Where(x => x.ID == OccupantID).FirstOrDefault();

                if (Operator != null && Occupant != null)
                {
                    OperatorOccupantName = Operator.FirstName + " " + Operator.LastName + " / " + Occupant.FirstName + " " + Occupant.LastName;
                }
            }
            else if (Operator != null)
            {
                // A null or non-positive occupant ID gives just the operator's name. An unknown
                // operator gives an empty string.
                OperatorOccupantName = Operator.FirstName + " " + Operator.LastName;
            }

            return OperatorOccupantName;
        }
        /// <summary>
        /// Soft-deletes the occupant and returns its OperatorID so the caller can reload that
        /// operator's list.
        /// </summary>
        public long RemoveOccupant(long OccupantID)
        {
            Occupant Occupant = GetOccupantByID(OccupantID);
            Occupant.IsDelete = true;
            Save(Occupant);
            return Occupant.OperatorID;
        }

        /// <summary>
        /// Builds the operator's default occupant from the operator's own name, height, weight and
        /// note. Device fields are left unset.
        /// </summary>
        public Occupant SaveDefaultOccupant(LANVOLIO.DAL.Operator operatorModal)
        {
            Occupant Occupant = new Occupant();
            Occupant.FirstName = operatorModal.FirstName;
            Occupant.LastName = operatorModal.LastName;
            Occupant.MiddleName = operatorModal.MiddleName;

            Occupant.HeightFeet = operatorModal.HeightFeet;
            Occupant.Weigth = operatorModal.Weight;
            Occupant.HeightInch = operatorModal.HeightInch;
            Occupant.Notes = operatorModal.Note;
            Occupant.OperatorID = operatorModal.ID;
            Occupant.IsDefault = true;
            // The key is read back from Save after SaveChanges, so the returned object carries the
            // stored ID.
            Occupant.ID = Save(Occupant);
            return Occupant;
        }

        public void SaveOccupantFromExistingOperator(long ExistingOperatorId, long NewOperatorID)
        {
            // Only non-deleted occupants are copied. Each keeps its IsDefault flag, so the new
            // operator gets the same default.
            var _listOccupant = OccupantList(ExistingOperatorId);

            foreach (var _Occupant in _listOccupant)
            {
                Occupant Occupant = new Occupant();
                Occupant.FirstName = _Occupant.FirstName;
                Occupant.LastName = _Occupant.LastName;
                Occupant.MiddleName = _Occupant.MiddleName;
                Occupant.HeightFeet = _Occupant.HeightFeet;
                Occupant.Weigth = _Occupant.Weigth;
                Occupant.HeightInch = _Occupant.HeightInch;
                Occupant.Notes = _Occupant.Notes;
                Occupant.OperatorID = NewOperatorID;
                Occupant.IsDefault = _Occupant.IsDefault;
                Occupant.DeviceTypeID = _Occupant.DeviceTypeID;
                Occupant.DeviceStyle = _Occupant.DeviceStyle;
                // Null or empty AccessoryTypeID becomes "0", and other values are trimmed, for
                // example " 3 " becomes "3".
                Occupant.AccessoryTypeID = (!string.IsNullOrEmpty(_Occupant.AccessoryTypeID)) ? _Occupant.AccessoryTypeID.Trim() : "0";
                Save(Occupant);
            }

        }

        public long Save(Occupant occupant)
        {
            // A row is inserted only when it has no key and is not attached. Otherwise it is
            // assumed tracked and only UpdatedDate changes.
            if (occupant.ID == 0 && occupant.EntityState == System.Data.Entity.EntityState.Detached)
            {
                occupant.CreatedDate = DateTime.Now;
                occupant.UpdatedDate = DateTime.Now;
                db.Occupants.AddObject(occupant);
            }
            else
            {
                occupant.UpdatedDate = DateTime.Now;
            }
            // SaveChanges commits every pending change in the context, not only this occupant.
            db.SaveChanges();

            return occupant.ID;
        }

        /// <summary>
        /// Unlike Save, an existing row is updated by loading the tracked copy by ID and copying
        /// fields onto it. This works even when the argument came from another context or was built
        /// fresh with a known ID.
        /// </summary>
        public long UpdateOccupant(Occupant occupant)
        {

            if (occupant.ID == 0 && occupant.EntityState == System.Data.Entity.EntityState.Detached)
            {
                occupant.CreatedDate = DateTime.Now;
                occupant.UpdatedDate = DateTime.Now;
                db.Occupants.AddObject(occupant);
            }
            else
            {
                Occupant _occupant = new Occupant();
                _occupant = GetOccupantByID(occupant.ID);
                // If the ID matches no live (non-deleted) row, nothing is changed, yet SaveChanges
                // still runs and the given ID is returned.
                if (_occupant != null)
                {
                    _occupant.FirstName = occupant.FirstName;
                    _occupant.LastName = occupant.LastName;
                    _occupant.MiddleName = occupant.MiddleName;
                    _occupant.HeightFeet = occupant.HeightFeet;
                    _occupant.Weigth = occupant.Weigth;
                    _occupant.HeightInch = occupant.HeightInch;
                    _occupant.Notes = occupant.Notes;
                    _occupant.OperatorID = occupant.OperatorID;
                    _occupant.IsDefault = occupant.IsDefault;
                    _occupant.UpdatedDate = DateTime.Now;
                    _occupant.DeviceTypeID = occupant.DeviceTypeID;
                    _occupant.DeviceStyle = occupant.DeviceStyle;
                    _occupant.AccessoryTypeID = (!string.IsNullOrEmpty(occupant.AccessoryTypeID)) ? occupant.AccessoryTypeID.Trim() : "0";
                }
            }
            db.SaveChanges();
            return occupant.ID;
        }

        public OccupantMapper MapOccupant(OccupantMapper occupantMapper)
        {

            Occupant _occupant = new Occupant();
            // For a default occupant, the mapper's ID is ignored and the operator's current
            // default is reused. If none exists, the fresh object with ID 0 makes UpdateOccupant
            // insert one.
            if (occupantMapper.isDefault)
            {
                // The lookup runs through a separate OccupantEntity instance. UpdateOccupant then
                // reloads the row by ID in this instance's context before changing it.
                _occupant = new OccupantEntity().OccupantList(occupantMapper.OperatorID).Where(x => x.IsDefault).FirstOrDefault();
                _occupant = (_occupant != null ? _occupant : new Occupant());
            }
            else
            {
                // For a non-default occupant, ID 0 leads to an insert and any other ID leads to an
                // update of that row.
                _occupant.ID = occupantMapper.ID;
            }

            _occupant.FirstName = occupantMapper.FirstName;
            _occupant.LastName = occupantMapper.LastName;
            _occupant.MiddleName = occupantMapper.MiddleName;
            _occupant.HeightFeet = occupantMapper.HeightFeet;
            _occupant.Weigth = occupantMapper.Weight;
            _occupant.HeightInch = occupantMapper.HeightInch;
            _occupant.Notes = occupantMapper.Notes;
            _occupant.OperatorID = occupantMapper.OperatorID;
            _occupant.DeviceTypeID = occupantMapper.DeviceTypeID;
            _occupant.DeviceStyle = occupantMapper.DeviceStyle;
            _occupant.AccessoryTypeID = (!string.IsNullOrEmpty(occupantMapper.AccessoryTypeID)) ? occupantMapper.AccessoryTypeID.Trim() : "0";
            _occupant.IsDefault = occupantMapper.isDefault;

            // The ID returned by UpdateOccupant is written back so the caller gets the key of the
            // inserted or updated row.
            occupantMapper.ID = UpdateOccupant(_occupant);
            occupantMapper.StatusCode = ServicesConstant.StatusCode;

            return occupantMapper;
        }
    }
}
