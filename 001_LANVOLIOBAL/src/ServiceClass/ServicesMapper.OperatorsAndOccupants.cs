/*
 * Maps between service request/response objects and data-layer records for operators, occupants,
 * states, destinations and customer pickup locations. Each method creates its own entity helpers,
 * reads or saves records through them, copies fields into response objects and sets StatusCode and
 * Message, leaving StatusCode empty on failure. Many methods wrap their work in try/catch and turn
 * any exception into a SomeErrorOccure response with the exception text in ErrorMessage.
 * AddEditNewOperator and SaveOtherOperator have more steps: they save the operator, optionally add
 * an occupant, write an uploaded base64 file or copy an existing one under the DocumentPath app
 * setting, and record it as a customer document. AddDefaultOccupant builds on
 * GetOccupantListByOperatorID and saves a default occupant when the operator has none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System.IO;
using System.Web.Configuration;
using System.Data.Entity.Core.Objects;
using HiQPdf;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;
using System.Diagnostics;

namespace LANVOLIO.BAL.ServiceClass
{
    public partial class ServicesMapper
    {
        #region Operator

        /// <summary>
        /// AddEditNewOperator
        /// </summary>
        /// <param name="operatorRequest"></param>
        /// <returns></returns>
        public OperatorResponse AddEditNewOperator(OperatorRequest operatorRequest)
        {
            OperatorResponse operatorResponse = new OperatorResponse();
            DAL.Operator operatorMapper = new DAL.Operator();
            OperatorEntity operatorEntity = new OperatorEntity();

            // All of the customer's operators are loaded up front so that this list can both
            // confirm ownership of an edited operator and supply the current defaults that must be
            // cleared.
            var OperatorList = operatorEntity.GetAllOperatorByCustomerID(operatorRequest.CustomerID);

            // A non-zero OperatorID means edit and zero means add; in both branches the list is
            // narrowed to the other operators of this customer that are currently marked default.
            if (operatorRequest.OperatorID != 0)
            {
                operatorMapper = operatorEntity.GetOperatorByID(operatorRequest.OperatorID);
                operatorMapper.ID = operatorRequest.OperatorID;
                // If the requested ID is not among this customer's operators, a fresh record is
                // used instead, so the save below does not write onto an operator that belongs to
                // another customer.
                if (!OperatorList.Exists(x => x.ID == operatorRequest.OperatorID && x.CustomerID == operatorRequest.CustomerID))
                {
                    operatorMapper = new DAL.Operator();
                }
                // The record being edited is left out, so it is not saved twice and cannot have
                // its own flag cleared by the loop below.
                OperatorList = OperatorList.Where(x => x.IsDefault && x.ID != operatorMapper.ID).ToList();
            }
            else
            {
                OperatorList = OperatorList.Where(x => x.IsDefault).ToList();

                operatorMapper = new DAL.Operator();
            }

            operatorMapper.IsDefault = operatorRequest.isdefault;

            // Only one default per customer is kept. For example, if the customer has operators 5
            // (default) and 7 and operator 7 is saved with isdefault true, the list holds only 5,
            // which is saved with IsDefault false before 7 is saved as default. A non-default
            // request leaves the others untouched.
            if (operatorRequest.isdefault)
            {
                foreach (var item in OperatorList)
                {
                    item.IsDefault = false;
                    operatorEntity.Save(item);
                }
            }
            operatorMapper.CustomerID = operatorRequest.CustomerID;
            operatorMapper.FirstName = operatorRequest.FirstName;
            operatorMapper.LastName = operatorRequest.LastName;
            operatorMapper.MiddleName = operatorRequest.MiddleName;
            operatorMapper.HeightFeet = operatorRequest.HeightFeet;
            operatorMapper.HeightInch = operatorRequest.HeightInch;
            operatorMapper.Weight = operatorRequest.Weight;
            operatorMapper.EmailId = operatorRequest.EmailId;
            operatorMapper.LicenceNo = operatorRequest.LicenceNo;
            // Convert.ToDateTime parses with the current culture and throws on text it cannot
            // read. This method has no catch, so that exception reaches the caller after any
            // default flags above have already been cleared.
            operatorMapper.DOB = !string.IsNullOrEmpty(operatorRequest.DateOfBirth) ? Convert.ToDateTime(operatorRequest.DateOfBirth) : (DateTime?)null;
            operatorMapper.ExpiryDate = !string.IsNullOrEmpty(operatorRequest.ExpirationDate) ? Convert.ToDateTime(operatorRequest.ExpirationDate) : (DateTime?)null;
            operatorMapper.CellNumber = operatorRequest.OperatorCellNumber;
            operatorMapper.HomeNumber = operatorRequest.OperatorHomeNumber;
            operatorMapper.Note = operatorRequest.Notes;
            // The ID returned by Save links the occupant and the document saved below, and it also
            // decides the success branch at the end.
            long opeatorID = operatorEntity.Save(operatorMapper);

            long resultDefaultOccupantID = 0;
            // The occupant is optional. When present it is tied to the new operator ID and takes
            // the operator's default flag, so a default operator gets a default occupant.
            if (operatorRequest.OccupantMapper != null)
            {
                Occupant occupant = new Occupant();
                occupant.FirstName = operatorRequest.OccupantMapper.FirstName;
                occupant.LastName = operatorRequest.OccupantMapper.LastName;
                occupant.MiddleName = operatorRequest.OccupantMapper.MiddleName;
                occupant.HeightFeet = operatorRequest.OccupantMapper.HeightFeet;
                occupant.Weigth = operatorRequest.OccupantMapper.Weight;
                occupant.HeightInch = operatorRequest.OccupantMapper.HeightInch;
                occupant.Notes = operatorRequest.OccupantMapper.Notes;
                occupant.OperatorID = opeatorID;
                occupant.IsDefault = operatorRequest.isdefault;

                OccupantEntity occupantEntity = new OccupantEntity();
                resultDefaultOccupantID = occupantEntity.Save(occupant);
            }
            CustomerDocumentEntity customerDocumentEntity = new CustomerDocumentEntity();
            // Upload branch: base64 file content and a MIME type were both sent. Either the
            // existing document row for this operator is updated or a new one is created.
            if (!string.IsNullOrEmpty(operatorRequest.FileContent)
                    && operatorRequest.FileContent.Count() > 0
                    && !string.IsNullOrEmpty(operatorRequest.MimeType))
            {
                CustomerDocument customerDocument = customerDocumentEntity.GetOperatorDocument(operatorRequest.CustomerID, opeatorID);

                // CreatedBy or UpdatedBy is filled with the customer ID, depending on whether the
                // operator already had a document row.
                if (customerDocument == null) //if not exist for operator then add new
                {
                    customerDocument = new CustomerDocument();
                    customerDocument.CreatedBy = operatorRequest.CustomerID;
                }
                else
                {
                    customerDocument.UpdatedBy = operatorRequest.CustomerID;
                }
                customerDocument.IsDelete = false;
                customerDocument.CustomerId = operatorRequest.CustomerID;
                customerDocument.OperatorId = opeatorID;
                customerDocument.MimeType = operatorRequest.MimeType;
                customerDocument.OrignialFileName = operatorRequest.FileName.Replace(",", "");
                // The stored name depends only on the customer, the operator and the extension.
                // For example, customer 12, operator 34 and "licence.pdf" give
                // "CustID_12OpeID_34.pdf". Another upload for the same operator with the same
                // extension overwrites the file, because WriteAllBytes replaces existing files.
                string relativeFileName = "CustID_" + Convert.ToString(customerDocument.CustomerId) + "OpeID_" + Convert.ToString(customerDocument.OperatorId) + Path.GetExtension(operatorRequest.FileName);

                if (operatorRequest.FileContent != null && operatorRequest.FileContent.Count() > 0)
                {
                    // The path is plain string concatenation, so the DocumentPath setting must end
                    // with a directory separator. Content that is not valid base64 makes
                    // FromBase64String throw.
                    File.WriteAllBytes(WebConfigurationManager.AppSettings["DocumentPath"].ToString() + relativeFileName, Convert.FromBase64String(operatorRequest.FileContent));
                }
                // After these two assignments, both FileName and OrignialFileName hold the
                // generated relative name.
                customerDocument.FileName = relativeFileName;
                customerDocument.OrignialFileName = relativeFileName;
                customerDocumentEntity.Save(customerDocument);
            }
            else if (!string.IsNullOrEmpty(operatorRequest.FileName) && operatorRequest.isdefault && operatorRequest.FileContent == null && string.IsNullOrEmpty(operatorRequest.MimeType))
            {
                // No-upload branch, taken for a default operator when only a file name came in:
                // the customer's document with no operator (OperatorId null) is copied, and the
                // copy is attached to this operator. If the customer has no such document, nothing
                // is done.
                CustomerDocument customerDocument = customerDocumentEntity.GetAllCustomerDocumentsByCustomerId(operatorRequest.CustomerID).Where(x => x.OperatorId == null).FirstOrDefault();
                if (customerDocument != null)
                {
                    CustomerDocument cd = customerDocumentEntity.GetOperatorDocument(operatorRequest.CustomerID, opeatorID);
                    if (cd == null) //if not exist for operator then add new
                    {
                        cd = new CustomerDocument();
                        cd.CreatedBy = operatorRequest.CustomerID;
                    }
                    else
                    {
                        cd.UpdatedBy = operatorRequest.CustomerID;
                    }
                    // The stored file name is used as the search pattern. The copy loop runs once
                    // per match, so if the file is missing from disk nothing is copied, but the
                    // document row below is still saved.
                    string[] fileName = Directory.GetFiles(WebConfigurationManager.AppSettings["DocumentPath"].ToString(), (customerDocument.FileName));
                    // A new GUID name keeps the extension of the requested file name, so the copy
                    // never overwrites the customer-level source file.
                    string newFileName = Guid.NewGuid().ToString() + Path.GetExtension(operatorRequest.FileName);
                    foreach (var item in fileName)
                    {
                        System.IO.File.Copy(Path.Combine(WebConfigurationManager.AppSettings["DocumentPath"].ToString(), customerDocument.FileName), Path.Combine(WebConfigurationManager.AppSettings["DocumentPath"].ToString(), newFileName), true);
                    }
                    cd.IsDelete = false;
                    cd.CustomerId = operatorRequest.CustomerID;
                    cd.OperatorId = opeatorID;
                    // The MIME type comes from the source document because the request sent none
                    // in this branch.
                    cd.MimeType = customerDocument.MimeType;
                    cd.OrignialFileName = operatorRequest.FileName.Replace(",", "");
                    cd.FileName = newFileName;
                    customerDocumentEntity.Save(cd);
                }
            }

            // A positive saved ID is treated as success. The operator is then reloaded through
            // GetOperatorByID, so the response carries the stored values and the document name,
            // and the new occupant's ID (0 if none was saved) is added.
            if (opeatorID > 0)
            {
                operatorResponse = GetOperatorByID(opeatorID);
                operatorResponse.Message = ServicesConstant.RecordSuccess;
                operatorResponse.OperatorID = opeatorID;
                operatorResponse.OccupantID = resultDefaultOccupantID;
                operatorResponse.StatusCode = ServicesConstant.StatusCode;
            }
            else
            {
                // On failure the response has an empty StatusCode, which callers use to tell
                // failure from success.
                operatorResponse.StatusCode = string.Empty;
                operatorResponse.Message = ServicesConstant.SomeErrorOccure;
            }
            return operatorResponse;
        }

        /// <summary>
        /// Get all operator by customerid
        /// </summary>
        /// <param name="customerID"></param>
        /// <returns></returns>
        public ListOperatorResponse GetAllOperatorByCustomerID(long customerID)
        {
            ListOperatorResponse listOperatorResponse = new ListOperatorResponse();
            try
            {
                OperatorEntity operatorEntity = new OperatorEntity();
                List<DAL.Operator> listOperator = new List<DAL.Operator>();
                // All operators of the customer are loaded, and each one then gets its own
                // document lookup, so one call makes one extra query per operator.
                listOperator = operatorEntity.GetAllOperatorByCustomerID(customerID);
                // A null or empty result becomes a NoRecord message with an empty StatusCode, not
                // an empty list.
                if (listOperator != null && listOperator.Count > 0)
                {
                    CustomerDocument customerDocument = new CustomerDocument();

                    List<OperatorResponse> listOperatorResponses = new List<OperatorResponse>();
                    foreach (var item in listOperator)
                    {
                        customerDocument = new CustomerDocument();
                        CustomerDocumentEntity customerDocumentEntity = new CustomerDocumentEntity();
                        // When an operator has no document, the lookup returns null and FileName
                        // stays null in the response.
                        customerDocument = customerDocumentEntity.GetOperatorDocument(Convert.ToInt64(item.CustomerID), item.ID);
                        // FullName puts in the middle name only when one exists, e.g. "Ann", "B",
                        // "Lee" gives "Ann B Lee" and "Ann", "", "Lee" gives "Ann Lee".
                        // AccessoryTypeID maps null or non-positive values to 0. DOB and
                        // ExpiryDate keep the full date-time text, or empty when null. A weight
                        // above the Int16 range throws and lands in the catch below.
                        listOperatorResponses.Add(new OperatorResponse()
                        {
                            FirstName = item.FirstName,
                            LastName = item.LastName,
                            FullName = item.FirstName + (!string.IsNullOrEmpty(item.MiddleName) ? " " + item.MiddleName : "") + " " + item.LastName,
                            OperatorID = item.ID,
                            AccessoryTypeID = (item.AccessoryTypeID == null || item.AccessoryTypeID <= 0) ? 0 : (Int32)item.AccessoryTypeID,
                            DOB = Convert.ToString(item.DOB),
                            ExpiryDate = Convert.ToString(item.ExpiryDate),
                            Notes = item.Note,
                            EmailId = item.EmailId,
                            LicenceNo = item.LicenceNo,
                            OperatorCellNumber = item.CellNumber,
                            OperatorHomeNumber = item.HomeNumber,
                            HeightFeet = item.HeightFeet,
                            HeightInch = item.HeightInch,
                            Weight = item.Weight == null ? 0 : Convert.ToInt16(item.Weight),
                            isDefault = item.IsDefault,
                            FileName = customerDocument != null ? customerDocument.OrignialFileName : null
                        });
                    }
                    listOperatorResponse.listOperator = listOperatorResponses;
                    listOperatorResponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    listOperatorResponse.StatusCode = string.Empty;
                    listOperatorResponse.Message = ServicesConstant.NoRecord;
                }
                return listOperatorResponse;
            }
            catch (Exception e)
            {
                listOperatorResponse.StatusCode = string.Empty;
                listOperatorResponse.Message = ServicesConstant.SomeErrorOccure;
                // The whole exception text, stack trace included, is returned to the caller in
                // ErrorMessage.
                listOperatorResponse.ErrorMessage = e != null ? Convert.ToString(e) : string.Empty;
                return listOperatorResponse;
            }
        }
        /// <summary>
        /// GetAllOperatorByCustomerID
        /// </summary>
        /// <param name="operatorOccupantRequest"></param>
        /// <returns></returns>
        public ListOperatorResponse GetAllOperatorOccupantByCustomerID(OperatorOccupantRequest operatorOccupantRequest)
        {
            OccupantEntity occupantEntity = new OccupantEntity();
            // Filtering and response building are done entirely by the occupant entity. This
            // method only passes the request on.
            return occupantEntity.GetAllOperatorOccupantByCustomerID(operatorOccupantRequest);
        }

        /// <summary>
        /// Update Operator
        /// </summary>
        /// <param name="operatorID"></param>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        public OperatorResponse UpdateOperator(long operatorID, string emailAddress)
        {
            OperatorResponse operatorResponse = new OperatorResponse();
            try
            {
                OperatorEntity operatorEntity = new OperatorEntity();
                DAL.Operator operatorMapper = new DAL.Operator();
                // Only the email address changes; every other stored field is saved back as
                // loaded. An unknown ID yields null here, and the NullReferenceException that
                // follows is turned into the error response by the catch.
                operatorMapper = operatorEntity.GetOperatorByID(operatorID);
                operatorMapper.EmailId = emailAddress;
                operatorEntity.Save(operatorMapper);
                // The success path sets no StatusCode or Message, only the operator ID and the new
                // email.
                operatorResponse.OperatorID = operatorID;
                operatorResponse.EmailId = emailAddress;
                return operatorResponse;
            }
            catch (Exception e)
            {
                operatorResponse.StatusCode = string.Empty;
                operatorResponse.Message = ServicesConstant.SomeErrorOccure;
                operatorResponse.ErrorMessage = e != null ? Convert.ToString(e) : string.Empty;
                return operatorResponse;
            }
        }

        /// <summary>
        /// GetOperatorById
        /// </summary>
        /// <param name="operatorID"></param>
        /// <returns></returns>
        public OperatorResponse GetOperatorByID(long operatorID)
        {
            OperatorResponse operatorResponse = new OperatorResponse();
            try
            {
                OperatorEntity operatorEntity = new OperatorEntity();
                // A null record takes the NoRecord branch. Any exception, including one from the
                // document lookup, takes the catch.
                DAL.Operator dlOperator = operatorEntity.GetOperatorByID(operatorID);
                CustomerDocumentEntity customerDocumentEntity = new CustomerDocumentEntity();
                CustomerDocument customerDocument = new CustomerDocument();
                if (dlOperator != null)
                {
                    operatorResponse.OperatorID = dlOperator.ID;
                    operatorResponse.CustomerId = Convert.ToInt64(dlOperator.CustomerID);
                    operatorResponse.FirstName = dlOperator.FirstName;
                    operatorResponse.LastName = dlOperator.LastName;
                    operatorResponse.StatusCode = ServicesConstant.StatusCode;
                    operatorResponse.MiddleName = dlOperator.MiddleName;
                    operatorResponse.HeightFeet = dlOperator.HeightFeet;
                    operatorResponse.HeightInch = dlOperator.HeightInch;
                    operatorResponse.Weight = dlOperator.Weight == null ? 0 : dlOperator.Weight.Value;
                    operatorResponse.EmailId = dlOperator.EmailId;
                    // Dates are turned to text with the current culture and cut at the first space
                    // to drop the time part. For example, "3/14/1990 12:00:00 AM" becomes
                    // "3/14/1990". This differs from GetAllOperatorByCustomerID, which keeps the
                    // time part.
                    operatorResponse.DOB = dlOperator.DOB == null ? string.Empty : Convert.ToString(dlOperator.DOB.Value).Split(' ')[0];
                    operatorResponse.ExpiryDate = dlOperator.ExpiryDate == null ? string.Empty : Convert.ToString(dlOperator.ExpiryDate.Value).Split(' ')[0];
                    operatorResponse.OperatorCellNumber = dlOperator.CellNumber;
                    operatorResponse.OperatorHomeNumber = dlOperator.HomeNumber;
                    operatorResponse.Notes = dlOperator.Note;
                    operatorResponse.LicenceNo = dlOperator.LicenceNo;
                    operatorResponse.isDefault = dlOperator.IsDefault;
                    // The document is looked up by the customer and operator IDs just mapped, and
                    // its original file name is exposed as FileName, or null when there is no
                    // document.
                    customerDocument = customerDocumentEntity.GetOperatorDocument(operatorResponse.CustomerId, operatorResponse.OperatorID);
                    operatorResponse.FileName = customerDocument != null ? customerDocument.OrignialFileName : null;
                }
                else
                {
                    operatorResponse.StatusCode = string.Empty;
                    operatorResponse.Message = ServicesConstant.NoRecord;
                }
                return operatorResponse;
            }
            catch (Exception e)
            {
                operatorResponse.StatusCode = string.Empty;
                operatorResponse.Message = ServicesConstant.SomeErrorOccure;
                operatorResponse.ErrorMessage = e != null ? Convert.ToString(e) : string.Empty;

                return operatorResponse;
            }
        }


        /// <summary>
        /// IsOperatorHasSignOnLocation
        /// </summary>
        /// <param name="OperatorSignOnFileRequest"></param>
        /// <returns></returns>
        public OperatorSignOnFileResponse IsOperatorHasSignOnLocation(OperatorSignOnFileRequest OperatorSignOnFileRequest)
        {
            OperatorSignOnFileResponse operatorSignOnFileResponse = new OperatorSignOnFileResponse();
            try
            {
                OperatorSignOnFileEntity operatorSignOnFileEntity = new OperatorSignOnFileEntity();
                // The result only reflects whether a sign-on record exists for this operator,
                // location and device type combination; the check itself is done by the entity.
                bool res = operatorSignOnFileEntity.IsOperatorHasSignOnLocation(OperatorSignOnFileRequest.OperatorID, OperatorSignOnFileRequest.LocationID, OperatorSignOnFileRequest.DeviceTypeID);
                operatorSignOnFileResponse.hasSigned = res;
                operatorSignOnFileResponse.StatusCode = ServicesConstant.StatusCode;
                operatorSignOnFileResponse.Message = string.Empty;
                return operatorSignOnFileResponse;
            }
            catch (Exception e)
            {
                operatorSignOnFileResponse.StatusCode = string.Empty;
                operatorSignOnFileResponse.Message = ServicesConstant.SomeErrorOccure;
                operatorSignOnFileResponse.ErrorMessage = e != null ? Convert.ToString(e) : string.Empty;

                return operatorSignOnFileResponse;
            }
        }


        /// <summary>
        /// SaveOtheOperator
        /// </summary>
        /// <param name="OperatorRequest"></param>
        /// <returns></returns>
        public OperatorResponse SaveOtherOperator(OperatorRequest OperatorRequest)
        {
            OperatorResponse operatorResponse = new OperatorResponse();
            try
            {
                OperatorEntity operatorEntity = new OperatorEntity();
                // The record comes from the entity's Create method, and IsDefault is forced to
                // false. As a result, this path never clears other operators' default flags and
                // never creates an occupant.
                DAL.Operator operatorMapper = operatorEntity.Create();
                operatorMapper.FirstName = OperatorRequest.FirstName;
                operatorMapper.LastName = OperatorRequest.LastName;
                operatorMapper.MiddleName = OperatorRequest.MiddleName;
                operatorMapper.Weight = OperatorRequest.Weight;
                operatorMapper.HeightFeet = OperatorRequest.HeightFeet;
                operatorMapper.HeightInch = OperatorRequest.HeightInch;
                operatorMapper.AccessoryTypeID = OperatorRequest.AccessoryTypeID;
                operatorMapper.DeviceTypeID = OperatorRequest.DeviceTypeID;
                operatorMapper.DeviceStyle = OperatorRequest.DeviceStyle;
                operatorMapper.Note = OperatorRequest.Notes;
                operatorMapper.IsDefault = false;
                operatorMapper.CustomerID = OperatorRequest.CustomerID;
                operatorMapper.EmailId = OperatorRequest.EmailId;
                operatorMapper.LicenceNo = OperatorRequest.LicenceNo;
                // DateTime.Parse uses the current culture. Unreadable text throws and is caught
                // below, but only after nothing has been saved, because the save comes later.
                operatorMapper.DOB = !string.IsNullOrEmpty(OperatorRequest.DateOfBirth) ? DateTime.Parse(OperatorRequest.DateOfBirth) : (DateTime?)null;
                operatorMapper.ExpiryDate = !string.IsNullOrEmpty(OperatorRequest.ExpirationDate) ? DateTime.Parse(OperatorRequest.ExpirationDate) : (DateTime?)null;
                operatorMapper.CellNumber = OperatorRequest.OperatorCellNumber;
                operatorMapper.HomeNumber = OperatorRequest.OperatorHomeNumber;
                operatorMapper.Note = OperatorRequest.Notes;
                long opeatorID = operatorEntity.Save(operatorMapper);

                // Save Document as well as File in Fileserver
                CustomerDocumentEntity customerDocumentEntity = new CustomerDocumentEntity();
                // Same upload handling as AddEditNewOperator: one document row per operator,
                // updated or created, and a file named from the customer ID, operator ID and
                // extension, which overwrites any earlier file with that name.
                if (OperatorRequest.FileContent != null
                    && OperatorRequest.FileContent.Count() > 0
                    && !string.IsNullOrEmpty(OperatorRequest.MimeType))
                {
                    CustomerDocument customerDocument = customerDocumentEntity.GetOperatorDocument(OperatorRequest.CustomerID, opeatorID);

                    if (customerDocument == null) //if not exist for operator then add new
                    {
                        customerDocument = new CustomerDocument();
                        customerDocument.CreatedBy = OperatorRequest.CustomerID;
                    }
                    else
                    {
                        customerDocument.UpdatedBy = OperatorRequest.CustomerID;
                    }
                    customerDocument.IsDelete = false;
                    customerDocument.CustomerId = OperatorRequest.CustomerID;
                    customerDocument.OperatorId = opeatorID;
                    customerDocument.MimeType = OperatorRequest.MimeType;
                    customerDocument.OrignialFileName = OperatorRequest.FileName.Replace(",", "");
                    string relativeFileName = "CustID_" + Convert.ToString(customerDocument.CustomerId) + "OpeID_" + Convert.ToString(customerDocument.OperatorId) + Path.GetExtension(OperatorRequest.FileName);
                    File.WriteAllBytes(WebConfigurationManager.AppSettings["DocumentPath"].ToString() + relativeFileName, Convert.FromBase64String(OperatorRequest.FileContent));
                    customerDocument.FileName = relativeFileName;
                    customerDocument.OrignialFileName = relativeFileName;
                    customerDocumentEntity.Save(customerDocument);

                }
                // Success is judged by the ID on the saved object rather than the value returned
                // by Save, so it depends on Save filling in the new ID on the record.
                if (operatorMapper.ID > 0)
                {
                    operatorResponse.Message = ServicesConstant.RecordSuccess;
                    operatorResponse.OperatorID = operatorMapper.ID;
                    operatorResponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    operatorResponse.StatusCode = string.Empty;
                    operatorResponse.Message = ServicesConstant.SomeErrorOccure;
                }
                return operatorResponse;
            }
            catch (Exception e)
            {
                operatorResponse.StatusCode = string.Empty;
                operatorResponse.Message = ServicesConstant.SomeErrorOccure;
                // Unlike most catches here, only the stack trace is returned, not the exception
                // message.
                operatorResponse.ErrorMessage = e != null ? Convert.ToString(e.StackTrace) : string.Empty;
                return operatorResponse;
            }
        }

        #endregion

        #region Occupant

        /// <summary>
        /// Both mapping and persistence are handed to the occupant entity, and its result is
        /// returned unchanged.
        /// </summary>
        public OccupantMapper SaveOccupant(OccupantMapper occupantMapper)
        {
            OccupantEntity occupantEntity = new OccupantEntity();
            return occupantEntity.MapOccupant(occupantMapper);
        }
        /// <summary>
        /// Converts each stored occupant of the operator into a mapper. The list is never null: an
        /// operator without occupants gives an empty list.
        /// </summary>
        public List<OccupantMapper> GetOccupantListByOperatorID(long OperatorID)
        {
            OccupantMapper occupantMapper = new OccupantMapper();
            List<OccupantMapper> occupantMappersList = new List<OccupantMapper>();
            OccupantEntity occupantEntity = new OccupantEntity();
            List<Occupant> occupantList = occupantEntity.OccupantList(OperatorID);
            foreach (var item in occupantList)
            {
                occupantMapper = new OccupantMapper();
                occupantMapper.FirstName = item.FirstName;
                occupantMapper.LastName = item.LastName;
                occupantMapper.MiddleName = item.MiddleName;
                occupantMapper.HeightFeet = item.HeightFeet;
                // Convert.ToInt32 turns a null height or weight into 0 rather than throwing.
                occupantMapper.HeightInch = Convert.ToInt32(item.HeightInch);
                occupantMapper.Weight = Convert.ToInt32(item.Weigth);
                occupantMapper.OperatorID = item.OperatorID;
                occupantMapper.Notes = item.Notes;
                // FullName leaves out the middle name, unlike the operator FullName built above.
                occupantMapper.FullName = occupantMapper.FirstName + " " + occupantMapper.LastName;
                // The related Operator record must be available on each occupant; if it is null,
                // this line throws, and nothing here catches it.
                occupantMapper.OperatorName = item.Operator.FirstName + " " + item.Operator.LastName;
                occupantMapper.ID = item.ID;
                occupantMapper.isDefault = item.IsDefault;
                // AccessoryTypeID is text: it is trimmed, and a null or empty value becomes "0".
                occupantMapper.AccessoryTypeID = !string.IsNullOrEmpty(item.AccessoryTypeID) ? item.AccessoryTypeID.Trim() : "0";
                occupantMapper.DeviceStyle = item.DeviceStyle;
                occupantMapper.DeviceTypeID = item.DeviceTypeID;
                occupantMappersList.Add(occupantMapper);
            }
            return occupantMappersList;
        }

        /// <summary>
        /// An unknown ID returns an empty mapper with no StatusCode, which is how callers can tell
        /// it from a found occupant.
        /// </summary>
        public OccupantMapper GetOccupantByID(long OccupantID)
        {
            OccupantEntity occupantEntity = new OccupantEntity();
            Occupant item = occupantEntity.GetOccupantByID(OccupantID);
            OccupantMapper occupantMapper = new OccupantMapper();
            if (item != null)
            {
                occupantMapper.FirstName = item.FirstName;
                occupantMapper.LastName = item.LastName;
                occupantMapper.MiddleName = item.MiddleName;
                occupantMapper.HeightFeet = item.HeightFeet;
                occupantMapper.HeightInch = Convert.ToInt32(item.HeightInch);
                occupantMapper.Weight = Convert.ToInt32(item.Weigth);
                occupantMapper.OperatorID = item.OperatorID;
                occupantMapper.Notes = item.Notes;
                occupantMapper.FullName = occupantMapper.FirstName + " " + occupantMapper.LastName;
                // As in the list method, the occupant's Operator record must be loaded for the
                // name to be built.
                occupantMapper.OperatorName = item.Operator.FirstName + " " + item.Operator.LastName;
                occupantMapper.OperatorID = item.OperatorID;
                // DeviceTypeID goes through Convert.ToInt32 here, so a null becomes 0. The list
                // method copies it directly.
                occupantMapper.DeviceTypeID = Convert.ToInt32(item.DeviceTypeID);
                occupantMapper.DeviceStyle = item.DeviceStyle;
                occupantMapper.ID = item.ID;
                occupantMapper.isDefault = item.IsDefault;
                occupantMapper.AccessoryTypeID = !string.IsNullOrEmpty(item.AccessoryTypeID) ? item.AccessoryTypeID.Trim() : "0";
                occupantMapper.StatusCode = ServicesConstant.StatusCode;
            }
            return occupantMapper;
        }
        /// <summary>
        /// The removal and the meaning of the returned number are decided entirely by the occupant
        /// entity.
        /// </summary>
        public long RemoveOccupant(long OccupantId)
        {
            OccupantEntity occupantEntity = new OccupantEntity();
            return occupantEntity.RemoveOccupant(OccupantId);
        }

        /// <summary>
        /// Returns the equipment-order-detail entity's answer for this occupant ID. Callers can use
        /// it before RemoveOccupant to see whether the occupant is still referenced there.
        /// </summary>
        public bool CheckOccupantRefrence(long OccupantId)
        {
            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            return equipmentOrderDetailEntity.IsEquipmentOrderDetailExistWithOccupantID(OccupantId);
        }


        public List<OccupantresponseSearch> GetOccupantBySearch(SearchExistingOccupant searchExistingOccupant)
        {
            OccupantEntity occupantEntity = new OccupantEntity();
            return occupantEntity.GetOccupantBySearch(searchExistingOccupant);
        }


        /// <summary>
        /// Returns nothing, so failures show up only as exceptions from the entity.
        /// </summary>
        public void AddSearchedOccupant(OccupantresponseSearch occupantresponseSearch)
        {
            OccupantEntity occupantEntity = new OccupantEntity();
            occupantEntity.AddSearchedOccupant(occupantresponseSearch);
        }
        /// <summary>
        /// if default occupant is not exist with current operator then it will save and
        /// return ID of new occupant else it will return id of existing occupant
        /// </summary>
        /// <param name="OperatorID"></param>
        /// <returns></returns>
        public SelectedOccupantList AddDefaultOccupant(long OperatorID)
        {
            SelectedOccupantList selectedOccupantList = new SelectedOccupantList();
            // GetOccupantListByOperatorID always returns a list, so the branch below always runs
            // and StatusCode is always set.
            var occupantList = GetOccupantListByOperatorID(OperatorID);

            if (occupantList != null)
            {
                // No default occupant yet: the operator is loaded, a default occupant is saved
                // from it, and its ID becomes the selected one.
                if (!occupantList.Exists(x => x.isDefault))
                {
                    DAL.Operator operatorMapper = new OperatorEntity().GetOperatorByID(OperatorID);
                    selectedOccupantList.SelectedOccupant = new OccupantEntity().SaveDefaultOccupant(operatorMapper).ID;
                    selectedOccupantList.occupantMapper = new List<OccupantMapper>();
                    // The list is reloaded after the save so that the new default occupant is
                    // included in the returned list.
                    selectedOccupantList.occupantMapper = GetOccupantListByOperatorID(OperatorID);
                }
                else
                {
                    selectedOccupantList.occupantMapper = new List<OccupantMapper>();
                    selectedOccupantList.occupantMapper = occupantList;
                    // When more than one occupant is marked default, the first one in list order
                    // is selected.
                    selectedOccupantList.SelectedOccupant = occupantList.Where(x => x.isDefault).FirstOrDefault().ID;
                }
            }
            selectedOccupantList.StatusCode = ServicesConstant.StatusCode;
            return selectedOccupantList;
        }
        #endregion

        #region state

        public ListStateResponse GetAllState()
        {
            ListStateResponse listStateResponse = new ListStateResponse();
            try
            {
                StateEntity stateEntity = new StateEntity();
                List<DAL.State> listState = stateEntity.GetAllState();
                // A null or empty table gives NoRecord with a null list rather than an empty one.
                if (listState == null || listState.Count == 0)
                {
                    listStateResponse.StatusCode = string.Empty;
                    listStateResponse.Message = ServicesConstant.NoRecord;
                    listStateResponse.listState = null;
                }
                else
                {
                    List<StateResponse> listStateResponses = new List<StateResponse>();
                    foreach (var item in listState)
                    {
                        // Only the ID, the name and the abbreviation are passed on.
                        listStateResponses.Add(new StateResponse()
                        {
                            ID = item.ID,
                            StateName = item.StateName,
                            Abbreviation = item.Abbreviation
                        });
                    }
                    listStateResponse.listState = listStateResponses;
                    listStateResponse.StatusCode = ServicesConstant.StatusCode;
                    listStateResponse.Message = string.Empty;
                }

                return listStateResponse;
            }
            catch (Exception e)
            {
                listStateResponse.StatusCode = string.Empty;
                listStateResponse.Message = ServicesConstant.SomeErrorOccure;
                listStateResponse.ErrorMessage = e != null ? Convert.ToString(e.StackTrace) : string.Empty;
                return listStateResponse;
            }
        }
        #endregion

        #region Location

        public ListLocationResponse GetAllDestiantion()
        {
            ListLocationResponse listLocationResponse = new ListLocationResponse();
            try
            {
                LocationEntity locationEntity = new LocationEntity();
                // A null result makes the loop throw, and the catch turns that into the error
                // response. An empty result gives success with an empty list.
                List<DAL.AllDestination> listLocation = locationEntity.GetAllDestination();
                List<LocationResponse> listLocationResponses = new List<LocationResponse>();
                foreach (var item in listLocation)
                {
                    bool isDistinctLocationCategory = true;
                    // IsDistinctLocationCategory is true only for the first entry of each category
                    // name seen so far. For example, categories A, A, B give true, false, true,
                    // while A, B, A give true, true, false. Grouping therefore depends on the
                    // entity returning locations ordered by category. Each check scans the whole
                    // output list built so far.
                    if (listLocationResponses.Where(x => x.LocationCategoryName == item.CategoryName).Any())
                    {
                        isDistinctLocationCategory = false;
                    }
                    listLocationResponses.Add(new LocationResponse()
                    {
                        ID = item.ID,
                        LocationName = item.LocationName,
                        LocationCategoryName = item.CategoryName,
                        IsDistinctLocationCategory = isDistinctLocationCategory,
                        IsTwentyFourBySevenAvailability = item.IsTwentyFourBySevenAvailability
                    });
                }
                listLocationResponse.StatusCode = ServicesConstant.StatusCode;
                listLocationResponse.Message = string.Empty;
                listLocationResponse.ListLocation = listLocationResponses;
                return listLocationResponse;
            }
            catch (Exception e)
            {
                listLocationResponse.StatusCode = string.Empty;
                listLocationResponse.Message = ServicesConstant.SomeErrorOccure;
                listLocationResponse.ErrorMessage = e != null ? Convert.ToString(e) : string.Empty;
                return listLocationResponse;
            }
        }

        public ListLocationResponse GetAllTypeDestiantion()
        {
            ListLocationResponse listLocationResponse = new ListLocationResponse();
            try
            {
                LocationEntity locationEntity = new LocationEntity();
                // Unlike GetAllDestiantion, this reads the location table and fills only the ID
                // and the name, with no category or availability flags.
                List<DAL.Location> listLocation = locationEntity.GetAllLocation();
                List<LocationResponse> listLocationResponses = new List<LocationResponse>();
                foreach (var item in listLocation)
                {
                    listLocationResponses.Add(new LocationResponse()
                    {
                        ID = item.ID,
                        LocationName = item.LocationName,
                    });
                }
                listLocationResponse.StatusCode = ServicesConstant.StatusCode;
                listLocationResponse.Message = string.Empty;
                listLocationResponse.ListLocation = listLocationResponses;
                return listLocationResponse;
            }
            catch (Exception e)
            {
                listLocationResponse.StatusCode = string.Empty;
                listLocationResponse.Message = ServicesConstant.SomeErrorOccure;
                listLocationResponse.ErrorMessage = e != null ? Convert.ToString(e) : string.Empty;
                return listLocationResponse;
            }
        }

        public LocationResponse GetLocationByID(int locationid)
        {
            LocationResponse locationResponse = new LocationResponse();
            try
            {
                LocationEntity locationEntity = new LocationEntity();
                Location locationMapper = locationEntity.GetByLocationID(locationid);
                if (locationMapper != null)
                {
                    locationResponse.ID = locationMapper.ID;
                    locationResponse.LocationName = locationMapper.LocationName;
                    locationResponse.IsGenerateAcceptBonusDay = locationMapper.IsGenerateAcceptBonusDay;
                    // TaxRate.Value throws when the stored tax rate is null. The catch then
                    // returns SomeErrorOccure rather than a location without a rate.
                    locationResponse.TaxRate = locationMapper.TaxRate.Value;
                    locationResponse.StatusCode = ServicesConstant.StatusCode;
                    locationResponse.Message = string.Empty;
                    locationResponse.DeliveryFee = locationMapper.DeliveryFee;
                }
                else
                {
                    locationResponse.StatusCode = string.Empty;
                    locationResponse.Message = ServicesConstant.NoRecord;
                }
                return locationResponse;
            }
            catch (Exception e)
            {
                locationResponse.StatusCode = string.Empty;
                locationResponse.Message = ServicesConstant.SomeErrorOccure;
                locationResponse.ErrorMessage = e != null ? Convert.ToString(e) : string.Empty;
                return locationResponse;
            }
        }

        #endregion

        #region customer pickup location

        /// <summary>
        /// Get Customer PickupLocation By Destination
        /// </summary>
        /// <param name="destinationID"></param>
        /// <param name="deviceTypeID"></param>
        public ListCustomerPickupLocationResponse GetCustomerPickupLocationByDestination(int destinationID, int deviceTypeID)
        {
            // The entity is created outside the try, so a failure while constructing it is not
            // turned into an error response.
            CustomerPickupLocationEntity customerPickupLocationEntity = new CustomerPickupLocationEntity();
            ListCustomerPickupLocationResponse listCustomerPickupLocationResponse = new ListCustomerPickupLocationResponse();

            try
            {
                List<CustomerPickupLocationByDestination> CustomerPickupLocationList = new List<CustomerPickupLocationByDestination>();

                // The third argument is always false on this path; its effect is decided inside
                // the entity.
                CustomerPickupLocationList = customerPickupLocationEntity.GetCustomerPickupLocationByDestination(destinationID, deviceTypeID, false);
                if (CustomerPickupLocationList != null && CustomerPickupLocationList.Count > 0)
                {
                    List<CustomerPickupLocationResponse> listCustomerPickupLocationResponses = new List<CustomerPickupLocationResponse>();
                    foreach (var item in CustomerPickupLocationList)
                    {
                        // Convert.ToBoolean turns a null availability or shipping value into
                        // false.
                        listCustomerPickupLocationResponses.Add(new CustomerPickupLocationResponse() { CustomerPickupLocationID = item.ID, CustomerPickuplocationName = item.CustomerPickupLocationName, IsAvailableOrNot = Convert.ToBoolean(item.IsAvailableOrNot), IsShippingAddress = Convert.ToBoolean(item.IsShippingAddress) });
                    }
                    listCustomerPickupLocationResponse.StatusCode = ServicesConstant.StatusCode;
                    listCustomerPickupLocationResponse.Message = string.Empty;
                    listCustomerPickupLocationResponse.listCustomerPickupLocation = listCustomerPickupLocationResponses;
                }
                else
                {
                    // An empty or null result gives NoRecord with a null list rather than an empty
                    // one, the same as GetAllState.
                    listCustomerPickupLocationResponse.StatusCode = string.Empty;
                    listCustomerPickupLocationResponse.Message = ServicesConstant.NoRecord;
                    listCustomerPickupLocationResponse.listCustomerPickupLocation = null;
                }
                return listCustomerPickupLocationResponse;
            }
            catch (Exception e)
            {
                listCustomerPickupLocationResponse.StatusCode = string.Empty;
                listCustomerPickupLocationResponse.Message = ServicesConstant.SomeErrorOccure;
                listCustomerPickupLocationResponse.ErrorMessage = e != null ? Convert.ToString(e) : string.Empty;
                return listCustomerPickupLocationResponse;
            }
        }

        #endregion
    }
}
