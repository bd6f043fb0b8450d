/*
 * Turns data-access entity calls into response objects that carry a status code, a message and
 * error text. On success the methods set ServicesConstant.StatusCode, and on a missing record they
 * leave the status empty. Most methods catch their own exceptions and return SomeErrorOccure plus
 * exception details, so callers test StatusCode rather than catching. The work covers compor
 * account lookup, password change, template fetches, delivery fee, reservation and return times,
 * training and agreement text filled with payor, operator and company names, and recording
 * attestation signatures. No state is held here: each call creates fresh entity objects.
 */
using log4net;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Transactions;
using System.Web;

namespace LANVOLIO.BAL.ServiceClass
{
    public partial class ServicesMapper
    {
        /// <summary>
        /// Looks up the account rows for one compor ID and copies each row's CompanyID and
        /// AccountName into the response list. A null or empty result gives an empty StatusCode,
        /// the NoRecord message and a null list, so callers must check StatusCode before reading
        /// the list. Any exception gives SomeErrorOccure, with the full exception text in
        /// ErrorMessage.
        /// </summary>
        public ListComporAccountDetailResponse GetComporAccountDetails(long comporID)
        {
            var equipmentorderentity = new ComporAccountDetailEntity();
            var listcomporaccountresponse = new ListComporAccountDetailResponse();
            try {
                
                var listcomporaccountdetail = new List<GetComporAccountDetails_Result>();
                // The empty list created just above is replaced by whatever the entity returns,
                // which may be null; the check below handles both null and zero rows.
                listcomporaccountdetail = equipmentorderentity.GetComporAccountDetails(comporID);

                if (listcomporaccountdetail != null && listcomporaccountdetail.Count > 0) {
                    var comporaccountdetailresponse = new List<ComporAccountDetailResponse>();
                    foreach(var item in listcomporaccountdetail) {
                        comporaccountdetailresponse.Add(new ComporAccountDetailResponse {
                            CompanyID = item.CompanyID,
                            AccountName = item.AccountName
                        });
                    }
                    // ServicesConstant.StatusCode is the success marker used throughout this
                    // class; Message is cleared so a successful response carries no text.
                    listcomporaccountresponse.StatusCode = ServicesConstant.StatusCode;
                    listcomporaccountresponse.Message = string.Empty;
                    listcomporaccountresponse.listComporAccountDetail = comporaccountdetailresponse;
                }
                else {
                    listcomporaccountresponse.StatusCode = string.Empty;
                    listcomporaccountresponse.Message = ServicesConstant.NoRecord;
                    listcomporaccountresponse.listComporAccountDetail = null;
                }

                return listcomporaccountresponse;
            }
            catch (Exception ex) {
                listcomporaccountresponse.StatusCode = string.Empty;
                listcomporaccountresponse.Message = ServicesConstant.SomeErrorOccure;
                listcomporaccountresponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listcomporaccountresponse;
            }
        }
        /// <summary>
        /// Trims both passwords, then encrypts them and forwards the change. A password made only
        /// of spaces trims to empty and yields the EnterPassword message without calling the
        /// entity. A null field makes Trim throw, which ends in the catch with SomeErrorOccure.
        /// </summary>
        public ChangeComporPasswordResponse ChangeComporPassword(ChangeComporPasswordRequest changeComporPasswordRequest)
        {
            var changecomporpasswordresponse = new ChangeComporPasswordResponse();
            try
            {
                var newPassword = changeComporPasswordRequest.NewPassword.Trim();
                var oldPassword = changeComporPasswordRequest.OldPassword.Trim();

                if (string.IsNullOrEmpty(newPassword) || string.IsNullOrEmpty(oldPassword))
                {
                    changecomporpasswordresponse.StatusCode = string.Empty;
                    changecomporpasswordresponse.Message = ServicesConstant.EnterPassword;
                }
                else
                {
                    var ComporEntity = new ComporEntity();
                    // Both values are AES-encrypted with the same configured key setting before
                    // reaching ChangePassword, so the entity receives only the encrypted forms of
                    // the old and new passwords.
                    string result = ComporEntity.ChangePassword(changeComporPasswordRequest.ComporID, Cryptography.EncryptStringAES(oldPassword, CommonLogic.GetConfigValue("sharedSecret")), Cryptography.EncryptStringAES(newPassword, CommonLogic.GetConfigValue("sharedSecret")));
                    // The entity signals success with a null or empty string; any other text is
                    // its failure reason and is passed back unchanged as the Message.
                    if (string.IsNullOrEmpty(result))
                    {
                        changecomporpasswordresponse.StatusCode = ServicesConstant.StatusCode;
                        changecomporpasswordresponse.Message = ServicesConstant.MsgPasswordChangeSuccess;
                    }
                    else
                    {
                        changecomporpasswordresponse.StatusCode = string.Empty;
                        changecomporpasswordresponse.Message = result;
                    }
                }
                return changecomporpasswordresponse;
            }
            catch (Exception ex)
            {
                changecomporpasswordresponse.StatusCode = string.Empty;
                changecomporpasswordresponse.Message = ServicesConstant.SomeErrorOccure;
                // Unlike the lookup methods, only the stack trace is returned here, without the
                // exception type or message.
                changecomporpasswordresponse.ErrorMessage = ex != null ? Convert.ToString(ex.StackTrace) : string.Empty;
                return changecomporpasswordresponse;
            }
        }

        /// <summary>
        /// Returns the device terms-and-conditions template through a lookup that takes no
        /// arguments. A null template yields an empty StatusCode and ErrorMessage with no Message,
        /// so callers see only that the success code is missing. Exceptions set SomeErrorOccure and
        /// the full exception text.
        /// </summary>
        public ReceiptTemplateResponse GetDeviceTermNCondition(ReceiptTemplateRequest termNCreq)
        {
            var receipttemplateresponse = new ReceiptTemplateResponse();
            try
            {
                var receipttemplateentity = new ReceiptTemplateEntity();
                var resceicpttemplate = receipttemplateentity.GetReceiptTemplateByTemplateCodeBYID();
                if (resceicpttemplate != null)
                {

                    receipttemplateresponse.ID = resceicpttemplate.ID;
                    receipttemplateresponse.TemplateContent = resceicpttemplate.TemplateContent;
                    receipttemplateresponse.TemplateName = resceicpttemplate.TemplateName;
                    receipttemplateresponse.TemplateCode = resceicpttemplate.TemplateCode;
                    receipttemplateresponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    receipttemplateresponse.StatusCode = string.Empty;
                    receipttemplateresponse.ErrorMessage = string.Empty;
                }
            }
            catch (Exception ex)
            {
                receipttemplateresponse.StatusCode = string.Empty;
                receipttemplateresponse.Message = ServicesConstant.SomeErrorOccure;
                receipttemplateresponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
            }
            // This single return after the try/catch covers all three outcomes: a filled template,
            // an empty not-found response, or an error response.
            return receipttemplateresponse;
        }

        /// <summary>
        /// Same flow as GetDeviceTermNCondition, but it reads the reward policy template through a
        /// different entity method; the not-found and error responses have the same shape.
        /// </summary>
        public ReceiptTemplateResponse GetRewardPolicy()
        {
            var receipttemplateresponse = new ReceiptTemplateResponse();
            try
            {
                var receipttemplateentity = new ReceiptTemplateEntity();
                var resceicpttemplate = receipttemplateentity.GetRewardPolicyTemplateByTemplateCodeBYID();
                if (resceicpttemplate != null)
                {

                    receipttemplateresponse.ID = resceicpttemplate.ID;
                    receipttemplateresponse.TemplateContent = resceicpttemplate.TemplateContent;
                    receipttemplateresponse.TemplateName = resceicpttemplate.TemplateName;
                    receipttemplateresponse.TemplateCode = resceicpttemplate.TemplateCode;
                    receipttemplateresponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    receipttemplateresponse.StatusCode = string.Empty;
                    receipttemplateresponse.ErrorMessage = string.Empty;
                }
            }
            catch (Exception ex)
            {
                receipttemplateresponse.StatusCode = string.Empty;
                receipttemplateresponse.Message = ServicesConstant.SomeErrorOccure;
                receipttemplateresponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
            }
            return receipttemplateresponse;
        }

        /// <summary>
        /// Passes the model straight to the order entity's email routine with no try/catch, so any
        /// failure reaches the caller, unlike the response-returning methods in this class.
        /// </summary>
        public void OrderNotificationModel(OrderNotificationModel model)
        {
            var equipmentorderentity = new EquipmentOrderEntity();
            equipmentorderentity.OrderNotificationEmail(model);
        }

        /// <summary>
        /// Same pass-through as OrderNotificationModel, used for the comp order notification;
        /// exceptions are not caught here either.
        /// </summary>
        public void CompOrderNotificationModel(CompOrderNotificationModel model)
        {
            var equipmentorderentity = new EquipmentOrderEntity();
            equipmentorderentity.CompOrderNotificationEmail(model);
        }

        /// <summary>
        /// Returns the location's delivery fee, or 0 when the location is not found or any
        /// exception occurs. Because all three cases share the value 0, a caller cannot tell a
        /// zero-fee location from a missing one or a failed lookup.
        /// </summary>
        public decimal GetDeliveryFeeByLocationModel(int LocationID)
        {
            decimal deliveryFee = 0;
            try
            {
                var locationentity = new LocationEntity();
                var location = locationentity.GetByLocationID(LocationID);
                if (location != null)
                {
                    deliveryFee = location.DeliveryFee;
                }

            }
            catch (Exception)
            {
                deliveryFee = 0;
            }
            return deliveryFee;
        }

        /// <summary>
        /// Fetches the same-day reservation window for a day, device type and location, and copies
        /// its ID, keys and start and end times. A missing record gives an empty StatusCode and
        /// ErrorMessage. On an exception the SomeErrorOccure text goes into StatusCode instead of
        /// Message; that value still differs from the success code, so callers comparing against
        /// ServicesConstant.StatusCode see a failure.
        /// </summary>
        public SameDayReservationResponse GetSameDayReservationByDayDeviceIdAndLocationId(SameDayReservationRequest sameDayReservationRequest)
        {
            var sameDayReservationResponse = new SameDayReservationResponse();
            var SamedayReservationEntity = new SamedayReservationEntity();
            try
            {
                var resceicpttemplate = SamedayReservationEntity.getReservationsByDayDeviceTypeIdAndLocationId(sameDayReservationRequest.Day, sameDayReservationRequest.DeviceTypeId, sameDayReservationRequest.LocationId);
                if (resceicpttemplate != null)
                {
                    sameDayReservationResponse.StatusCode = ServicesConstant.StatusCode;
                    sameDayReservationResponse.ID = resceicpttemplate.ID;
                    sameDayReservationResponse.Day = resceicpttemplate.Day;
                    sameDayReservationResponse.DeviceTypeId = resceicpttemplate.DeviceTypeId;
                    sameDayReservationResponse.LocationId = resceicpttemplate.LocationId;
                    sameDayReservationResponse.StartTime = resceicpttemplate.StartTime;
                    sameDayReservationResponse.EndTime = resceicpttemplate.EndTime;
                }
                else
                {
                    sameDayReservationResponse.StatusCode = string.Empty;
                    sameDayReservationResponse.ErrorMessage = string.Empty;
                }
            }
            catch (Exception ex)
            {
                sameDayReservationResponse.StatusCode = ServicesConstant.SomeErrorOccure;
                sameDayReservationResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
            }
            return sameDayReservationResponse;
        }

        /// <summary>
        /// Same shape as the same-day reservation lookup: returns one return-time record for a
        /// device type at a location, and on an exception writes the error text into StatusCode.
        /// </summary>
        public EquipmentReturnTimeResponse GetEquipmentReturnTimeByDeviceIdAndLocationId(EquipmentReturnTimeRequest equipmentReturnTimeRequest)
        {
            var equipmentReturnTimeResponse = new EquipmentReturnTimeResponse();
            var EquipmentReturnTimeEntity = new EquipmentReturnTimeEntity();
            try
            {
                // The entity result is used as a single record, with its ID, Time and keys read
                // directly; a null result takes the not-found branch.
                var equipmentReturnTime = EquipmentReturnTimeEntity.getAllReturnTimesByDeviceTypeID(equipmentReturnTimeRequest.DeviceTypeId, equipmentReturnTimeRequest.LocationId);
                if (equipmentReturnTime != null)
                {
                    equipmentReturnTimeResponse.StatusCode = ServicesConstant.StatusCode;
                    equipmentReturnTimeResponse.ID = equipmentReturnTime.ID;
                    equipmentReturnTimeResponse.Time = equipmentReturnTime.Time;
                    equipmentReturnTimeResponse.DeviceTypeId = equipmentReturnTime.DeviceTypeId;
                    equipmentReturnTimeResponse.LocationId = equipmentReturnTime.LocationId;
                }
                else
                {
                    equipmentReturnTimeResponse.StatusCode = string.Empty;
                    equipmentReturnTimeResponse.ErrorMessage = string.Empty;
                }
            }
            catch (Exception ex)
            {
                equipmentReturnTimeResponse.StatusCode = ServicesConstant.SomeErrorOccure;
                equipmentReturnTimeResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
            }
            return equipmentReturnTimeResponse;
        }

        /// <summary>
        /// Builds training-video, rental-agreement and terms text for several device and location
        /// requests, then removes duplicates. The first loop resolves and fills in each request's
        /// text and may update its attestation record. The second loop keeps the first response for
        /// each DeviceTypeID and LocationID pair. Where a pair mixes same and different
        /// payor/operator requests, it rebuilds the kept terms with both checkbox values. Only the
        /// first returned item carries CheckOutText and the success StatusCode.
        /// </summary>
        public List<VideoVersioningMapper.DeviceTrainingAndVideoResponse> GetDeviceTrainingVideoAndDataList(List<VideoVersioningMapper.DeviceTrainingAndVideoRequest> deviceTrainingAndVideoRequests)
        {
            List<VideoVersioningMapper.DeviceTrainingAndVideoResponse> deviceTrainingAndVideoResponses = new List<VideoVersioningMapper.DeviceTrainingAndVideoResponse>();
            try
            {
                var customerentity = new CustomerEntity();
                var devicetypeentity = new DeviceTypeEntity();
                var receipttemplateentity = new ReceiptTemplateEntity();
                var devicevideomappingentity = new DeviceVideoMappingEntity();
                var operatorentity = new OperatorEntity();
                string PayorName = string.Empty;
                // The payor is taken once from the first request's customer and its name is used
                // for every item. Indexing [0] means an empty request list throws here; the catch
                // then adds a blank response so the caller still gets one item carrying the error.
                var PayorCustomer = customerentity.GetCustomerByID(deviceTrainingAndVideoRequests[0].CustomerID != 0 ? deviceTrainingAndVideoRequests[0].CustomerID : 0);
                // When no customer is found, PayorName stays null (the default for string), and
                // that null is what the terms substitution receives.
                PayorName = PayorCustomer != null ? PayorCustomer.FirstName + " " + PayorCustomer.LastName : default;
                foreach (var deviceTrainingAndVideoRequest in deviceTrainingAndVideoRequests)
                {

                    var deviceTrainingAndVideoResponse = new VideoVersioningMapper.DeviceTrainingAndVideoResponse();
                    // A null device skips all text building, but the response is still added below
                    // with only its device type and location IDs, so callers can receive entries
                    // with no text.
                    var device = devicetypeentity.GetDeviceTypeByID(deviceTrainingAndVideoRequest.DeviceTypeID);
                    if (device != null)
                    {
                        // Each of the three texts prefers the device's own value and uses a fixed
                        // template ID only when that value is null: 19 for video text, 20 for the
                        // rental agreement, 16 for terms. An empty device string is kept as is and
                        // does not trigger the template.
                        if (device.VideoText != null)
                        {
                            deviceTrainingAndVideoResponse.TraningVideoText = device.VideoText;
                        }
                        else
                        {
                            deviceTrainingAndVideoResponse.TraningVideoText = receipttemplateentity.GetReceiptTemplateByID(19).TemplateContent;
                        }

                        if (device.RentalAgreementText != null)
                        {
                            deviceTrainingAndVideoResponse.RentalAgreementText = device.RentalAgreementText;
                        }
                        else
                        {
                            deviceTrainingAndVideoResponse.RentalAgreementText = receipttemplateentity.GetReceiptTemplateByID(20).TemplateContent;
                        }

                        if (device.TermsAndConditionText != null)
                        {
                            deviceTrainingAndVideoResponse.TermsAndConditionText = device.TermsAndConditionText;
                        }
                        else
                        {
                            deviceTrainingAndVideoResponse.TermsAndConditionText = receipttemplateentity.GetReceiptTemplateByID(16).TemplateContent;
                        }
                        // The URL joins the bucket URL setting, the folder setting and the video
                        // name with slashes; it is set only when the name differs from the empty
                        // string, otherwise TrainingVideoURL stays unset.
                        string videoname = devicevideomappingentity.GetVideoNameByLocation(deviceTrainingAndVideoRequest.LocationID, deviceTrainingAndVideoRequest.DeviceTypeID);
                        if (videoname != string.Empty)
                        {
                            deviceTrainingAndVideoResponse.TrainingVideoURL = ConfigurationManager.AppSettings["AWSS3BucketURL"] + "/" + ConfigurationManager.AppSettings["AWSS3DeviceTrainingVideoFolder"] + "/" + videoname;
                        }
                        // The operator lookup, name and company substitution, and attestation
                        // update all depend on non-empty terms text; with empty terms the rental
                        // agreement also keeps its placeholders.
                        if (!string.IsNullOrEmpty(deviceTrainingAndVideoResponse.TermsAndConditionText))
                        {
                            // The operator's IsDefault flag is written back onto the request
                            // object itself and decides the same/different choice below. The
                            // result of GetOperatorByID is dereferenced directly, so an unknown
                            // OperatorID throws into the catch.
                            deviceTrainingAndVideoRequest.IsDefaultOperator = operatorentity.GetOperatorByID(deviceTrainingAndVideoRequest.OperatorID).IsDefault;
                            // The terms are saved here before substitution because the duplicate
                            // pass later rebuilds them with a combined checkbox value, which
                            // cannot be done from text that has already been filled in.
                            deviceTrainingAndVideoResponse.ModifiedTermsAndConditionText = deviceTrainingAndVideoResponse.TermsAndConditionText;
                            var loctionentity = new LocationEntity();
                            // CompanyName is read from this location without a null check, so an
                            // unknown LocationID also ends in the catch.
                            var location = loctionentity.GetByLocationID(Convert.ToInt32(deviceTrainingAndVideoRequest.LocationID));

                            deviceTrainingAndVideoResponse.CompanyName = location.CompanyName;

                            string isOpertorSameAsPayor = string.Empty;

                            string StrisOpertorSameAsPayor = string.Empty;

                            // Two forms of the same choice are built: the enum member name for
                            // text substitution, and the enum's integer value as a string for
                            // storing on the attestation. A default operator maps to
                            // PayorOperatorSame; any other operator maps to
                            // PayorOperatorDifferent.
                            if (deviceTrainingAndVideoRequest.IsDefaultOperator)
                            {
                                isOpertorSameAsPayor = Convert.ToString(TermsAndConditionCheckBox.PayorOperatorSame);

                                StrisOpertorSameAsPayor = Convert.ToString(Convert.ToInt32(TermsAndConditionCheckBox.PayorOperatorSame));
                            }
                            else
                            {
                                isOpertorSameAsPayor = Convert.ToString(TermsAndConditionCheckBox.PayorOperatorDifferent);
                                StrisOpertorSameAsPayor = Convert.ToString(Convert.ToInt32(TermsAndConditionCheckBox.PayorOperatorDifferent));

                            }

                            deviceTrainingAndVideoResponse.RentalAgreementText = CommonLogic.ReplaceRentalAgreement(deviceTrainingAndVideoResponse.RentalAgreementText, location.CompanyName);

                            // In the list flow the operator name argument is empty, whereas the
                            // single-request method passes the operator's full name.
                            deviceTrainingAndVideoResponse.TermsAndConditionText = CommonLogic.ReplaceTermsAndCondition(
                                deviceTrainingAndVideoResponse.TermsAndConditionText,
                                isOpertorSameAsPayor,
                                PayorName,
                                string.Empty,
                                location.CompanyName

                            );

                            // IsPayorOperatorSame and AttestationID are copied onto the response
                            // so the duplicate pass can compare groups and update both attestation
                            // records.
                            deviceTrainingAndVideoResponse.IsPayorOperatorSame = deviceTrainingAndVideoRequest.IsDefaultOperator;
                            deviceTrainingAndVideoResponse.AttestationID = deviceTrainingAndVideoRequest.AttestationID;

                            // An AttestationID of 0 means there is nothing to update. Otherwise
                            // the record is loaded, its checked-checkbox field is set to this
                            // request's integer value, and it is saved at once, one save per
                            // request.
                            if (deviceTrainingAndVideoRequest.AttestationID != 0)
                            {
                                var attestation = new ElectronicAttestationEntity();
                                var eattestation = attestation.ElectronicAttestationByEAID(deviceTrainingAndVideoRequest.AttestationID); //ElectronicAttestation
                                eattestation.TermsAndConditionCheckedCheckBox = StrisOpertorSameAsPayor;
                                attestation.Save(eattestation); //Save
                            }
                        }
                    }
                    deviceTrainingAndVideoResponse.DeviceTypeID = deviceTrainingAndVideoRequest.DeviceTypeID;
                    deviceTrainingAndVideoResponse.LocationID = deviceTrainingAndVideoRequest.LocationID;

                    deviceTrainingAndVideoResponses.Add(deviceTrainingAndVideoResponse);
                }

                // The duplicate pass keeps the first response for each DeviceTypeID and LocationID
                // pair, in request order. Example: requests (device 5, location 2, default
                // operator), (5, 2, non-default) and (7, 2, default) give two results: the first
                // (5, 2) response, now with adjusted terms, and the (7, 2) response. The second
                // (5, 2) item is dropped.
                List<VideoVersioningMapper.DeviceTrainingAndVideoResponse> selectedResponses = new List<VideoVersioningMapper.DeviceTrainingAndVideoResponse>();

                foreach (var deviceTrainingAndVideoResponse in deviceTrainingAndVideoResponses)
                {
                    VideoVersioningMapper.DeviceTrainingAndVideoResponse selecteditem = new VideoVersioningMapper.DeviceTrainingAndVideoResponse();
                    selecteditem.DeviceTypeID = deviceTrainingAndVideoResponse.DeviceTypeID;
                    selecteditem.LocationID = deviceTrainingAndVideoResponse.LocationID;
                    // A non-null checkselectedvalue means this pair was already kept, so the
                    // current item is a duplicate.
                    var checkselectedvalue = selectedResponses.Where(x => x.DeviceTypeID == deviceTrainingAndVideoResponse.DeviceTypeID && x.LocationID == deviceTrainingAndVideoResponse.LocationID).FirstOrDefault();
                    if (checkselectedvalue == null)
                    {
                        selectedResponses.Add(deviceTrainingAndVideoResponse);
                    }
                    else
                    {
                        string IsOpertorAndPayorSameDifferent = string.Empty;
                        // attestationitems holds every response for this pair, including the kept
                        // one and any later in the list, so the mixed test below looks at the
                        // whole group, not only the items seen so far.
                        var attestationitems = deviceTrainingAndVideoResponses.Where(x => x.DeviceTypeID == deviceTrainingAndVideoResponse.DeviceTypeID && x.LocationID == deviceTrainingAndVideoResponse.LocationID).ToList();
                        var targetselectedResponse = selectedResponses.Where(x => x.DeviceTypeID == deviceTrainingAndVideoResponse.DeviceTypeID && x.LocationID == deviceTrainingAndVideoResponse.LocationID).FirstOrDefault();
                        // The two nested tests together mean the group has at least one same and
                        // at least one different flag. A group that is all same or all different
                        // leaves the kept response unchanged, and the duplicate is simply dropped.
                        if (!attestationitems.All(x => x.IsPayorOperatorSame))
                        {
                            if (!attestationitems.All(x => !x.IsPayorOperatorSame))
                            {
                                // The combined value is the two enum names joined by a space,
                                // different first and then same. It replaces the kept terms,
                                // rebuilt from the first group member's saved unsubstituted text.
                                IsOpertorAndPayorSameDifferent = Convert.ToString(TermsAndConditionCheckBox.PayorOperatorDifferent) + " " + Convert.ToString(TermsAndConditionCheckBox.PayorOperatorSame);
                                targetselectedResponse.TermsAndConditionText = CommonLogic.ReplaceTermsAndCondition(attestationitems[0].ModifiedTermsAndConditionText,
                                IsOpertorAndPayorSameDifferent,
                                PayorName,
                                string.Empty,
                                deviceTrainingAndVideoResponse.CompanyName);

                                // The attestation records of both the current duplicate and the
                                // kept response are updated only when both IDs are positive; each
                                // gets the two integer values joined by a space in the same order.
                                // With three or more items for one pair, this block runs once per
                                // later duplicate and rewrites the kept record each time.
                                if (deviceTrainingAndVideoResponse.AttestationID > 0 && targetselectedResponse.AttestationID > 0)
                                {
                                    var attestation = new ElectronicAttestationEntity();
                                    var eattestation = attestation.ElectronicAttestationByEAID(deviceTrainingAndVideoResponse.AttestationID); //ElectronicAttestation
                                    eattestation.TermsAndConditionCheckedCheckBox = Convert.ToString(Convert.ToInt32(TermsAndConditionCheckBox.PayorOperatorDifferent)) + " " + Convert.ToString(Convert.ToInt32(TermsAndConditionCheckBox.PayorOperatorSame));
                                    attestation.Save(eattestation);

                                    eattestation = new ElectronicAttestation();
                                    eattestation = attestation.ElectronicAttestationByEAID(targetselectedResponse.AttestationID); //ElectronicAttestation
                                    eattestation.TermsAndConditionCheckedCheckBox = Convert.ToString(Convert.ToInt32(TermsAndConditionCheckBox.PayorOperatorDifferent)) + " " + Convert.ToString(Convert.ToInt32(TermsAndConditionCheckBox.PayorOperatorSame));
                                    attestation.Save(eattestation);
                                }

                            }

                        }

                    }
                }
                // Only the first item gets CheckOutText (template 18) and the success code; the
                // others have no StatusCode set, so callers read the status from index 0.
                selectedResponses[0].CheckOutText = receipttemplateentity.GetReceiptTemplateByID(18).TemplateContent;
                selectedResponses[0].StatusCode = ServicesConstant.StatusCode;
                return selectedResponses;
            }
            catch (Exception ex)
            {
                // On failure the method returns the per-request list built so far, not the
                // deduplicated one, with the error on its first element. A placeholder is added
                // when nothing was built so that index 0 exists. Attestation saves made before the
                // failure have already been written.
                if (deviceTrainingAndVideoResponses.Count == 0)
                    deviceTrainingAndVideoResponses.Add(new VideoVersioningMapper.DeviceTrainingAndVideoResponse());
                deviceTrainingAndVideoResponses[0].StatusCode = string.Empty;
                deviceTrainingAndVideoResponses[0].Message = ServicesConstant.SomeErrorOccure;
                deviceTrainingAndVideoResponses[0].ErrorMessage = ex != null ? Convert.ToString(ex.StackTrace) : string.Empty;
                return deviceTrainingAndVideoResponses;
            }
        }

        /// <summary>
        /// Single-request version of the list method: fills the three texts with the same template
        /// fallbacks, adds CheckOutText (template 18) for every device found, and fills the terms
        /// with both payor and operator names. StatusCode is set only when the device exists, so an
        /// unknown device type returns an empty response with no status and no message.
        /// </summary>
        public VideoVersioningMapper.DeviceTrainingAndVideoResponse GetDeviceTrainingVideoAndData(VideoVersioningMapper.DeviceTrainingAndVideoRequest deviceTrainingAndVideoRequest)
        {
            var deviceTrainingAndVideoResponse = new VideoVersioningMapper.DeviceTrainingAndVideoResponse();
            try
            {
                var devicetypeentity = new DeviceTypeEntity();
                var receipttemplateentity = new ReceiptTemplateEntity();
                var devicevideomappingentity = new DeviceVideoMappingEntity();
                var device = devicetypeentity.GetDeviceTypeByID(deviceTrainingAndVideoRequest.DeviceTypeID);
                if (device != null)
                {
                    if (device.VideoText != null)
                    {
                        deviceTrainingAndVideoResponse.TraningVideoText = device.VideoText;
                    }
                    else
                    {
                        deviceTrainingAndVideoResponse.TraningVideoText = receipttemplateentity.GetReceiptTemplateByID(19).TemplateContent;
                    }

                    if (device.RentalAgreementText != null)
                    {
                        deviceTrainingAndVideoResponse.RentalAgreementText = device.RentalAgreementText;
                    }
                    else
                    {
                        deviceTrainingAndVideoResponse.RentalAgreementText = receipttemplateentity.GetReceiptTemplateByID(20).TemplateContent;
                    }

                    if (device.TermsAndConditionText != null)
                    {
                        deviceTrainingAndVideoResponse.TermsAndConditionText = device.TermsAndConditionText;
                    }
                    else
                    {
                        deviceTrainingAndVideoResponse.TermsAndConditionText = receipttemplateentity.GetReceiptTemplateByID(16).TemplateContent;
                    }

                    deviceTrainingAndVideoResponse.CheckOutText = receipttemplateentity.GetReceiptTemplateByID(18).TemplateContent;

                    string videoname = devicevideomappingentity.GetVideoNameByLocation(deviceTrainingAndVideoRequest.LocationID, deviceTrainingAndVideoRequest.DeviceTypeID);
                    if (videoname != string.Empty)
                    {
                        deviceTrainingAndVideoResponse.TrainingVideoURL = ConfigurationManager.AppSettings["AWSS3BucketURL"] + "/" + ConfigurationManager.AppSettings["AWSS3DeviceTrainingVideoFolder"] + "/" + videoname;
                    }

                    // Here the customer and operator are looked up from this request alone, not
                    // shared across several requests as in the list method.
                    if (!string.IsNullOrEmpty(deviceTrainingAndVideoResponse.TermsAndConditionText))
                    {
                        var customerentity = new CustomerEntity();
                        var loctionentity = new LocationEntity();
                        var location = loctionentity.GetByLocationID(Convert.ToInt32(deviceTrainingAndVideoRequest.LocationID));
                        var customer = customerentity.GetCustomerByID(deviceTrainingAndVideoRequest.CustomerID != 0 ? deviceTrainingAndVideoRequest.CustomerID : 0);
                        var OperatorEntity = new OperatorEntity();
                        var Operator = OperatorEntity.GetOperatorByID(deviceTrainingAndVideoRequest.OperatorID != 0 ? deviceTrainingAndVideoRequest.OperatorID : 0);
                        string isOpertorSameAsPayor = string.Empty;
                        string PayorName = customer != null ? customer.FirstName + " " + customer.LastName : default;
                        string OperatorName = Operator != null ? Operator.FirstName + " " + Operator.LastName : default;
                        // The terms show payor and operator as different only when an operator is
                        // found, is not the default, and its last name does not contain the text
                        // "testopt". A missing operator, or either of the other cases, uses
                        // PayorOperatorSame. LastName is read without a null check, so a null last
                        // name throws into the catch.
                        if (Operator != null)
                        {
                            if (!Operator.IsDefault && !Operator.LastName.Contains("testopt"))
                            {
                                isOpertorSameAsPayor = Convert.ToString(TermsAndConditionCheckBox.PayorOperatorDifferent);
                            }
                            else
                            {
                                isOpertorSameAsPayor = Convert.ToString(TermsAndConditionCheckBox.PayorOperatorSame);

                            }
                        }
                        else
                        {
                            isOpertorSameAsPayor = Convert.ToString(TermsAndConditionCheckBox.PayorOperatorSame);

                        }

                        // CompanyName is read from this location without a null check; a failed
                        // lookup throws, and the method returns the SomeErrorOccure response.
                        deviceTrainingAndVideoResponse.RentalAgreementText = CommonLogic.ReplaceRentalAgreement(deviceTrainingAndVideoResponse.RentalAgreementText, location.CompanyName);

                        deviceTrainingAndVideoResponse.TermsAndConditionText = CommonLogic.ReplaceTermsAndCondition(
                            deviceTrainingAndVideoResponse.TermsAndConditionText,
                            isOpertorSameAsPayor,
                            PayorName,
                            OperatorName,
                            location.CompanyName
                            );
                    }
                    deviceTrainingAndVideoResponse.StatusCode = ServicesConstant.StatusCode;
                }
                return deviceTrainingAndVideoResponse;
            }
            catch (Exception ex)
            {
                deviceTrainingAndVideoResponse.StatusCode = string.Empty;
                deviceTrainingAndVideoResponse.Message = ServicesConstant.SomeErrorOccure;
                deviceTrainingAndVideoResponse.ErrorMessage = ex != null ? Convert.ToString(ex.StackTrace) : string.Empty;
                return deviceTrainingAndVideoResponse;
            }

        }
        /// <summary>
        /// Looks up an attestation by its operator or payor token and returns versioned agreement
        /// text for whoever still has to sign. The checks run in order. A token that is not found
        /// returns an empty response. A past arrival date, or a true result from checkOrderStatus,
        /// returns early with RentalArrivalAlreadyPassed as StatusCode. Otherwise the signer is
        /// chosen from the token text, and the terms are filled from the customer, operator and
        /// location stored on the attestation.
        /// </summary>
        public VideoVersioningMapper.DeviceTrainingAndVideoResponse GetDeviceTrainingVideoAndDataForOperator(string OperatorGuid)
        {
            VideoVersioningMapper.DeviceTrainingAndVideoResponse deviceTrainingAndVideoResponse = new VideoVersioningMapper.DeviceTrainingAndVideoResponse();
            try
            {
                var devicetypeentity = new DeviceTypeEntity();
                var receipttemplateentity = new ReceiptTemplateEntity();
                var devicevideomappingentity = new DeviceVideoMappingEntity();
                var eattestation = new ElectronicAttestationEntity();
                var rentalAg = eattestation.AttestationDataByOperatorTokan(OperatorGuid);

                if (rentalAg != null)
                {
                    if (rentalAg.ArrivalDate >= DateTime.Now)
                    {
                        var orderEntity = new EquipmentOrderEntity();
                        // A true result from checkOrderStatus stops the flow with the
                        // cancelled-order message, while StatusCode reuses the
                        // RentalArrivalAlreadyPassed value, so callers must read Message to tell
                        // the two early exits apart.
                        if (orderEntity.checkOrderStatus(rentalAg.OrderID)) //active check once order is cancled the operator not able to sign
                        {
                            deviceTrainingAndVideoResponse.StatusCode = ServicesConstant.RentalArrivalAlreadyPassed;
                            deviceTrainingAndVideoResponse.Message = ServicesConstant.AttestationCanNotSignedDuetocancelorder;
                            deviceTrainingAndVideoResponse.RequestPortal = rentalAg.RequestPortal;
                            return deviceTrainingAndVideoResponse;
                        }

                        // The role is taken from the token text: "Payor" is tested first, so a
                        // token containing both words is handled as payor. A null signed flag
                        // counts as unsigned through GetValueOrDefault. Tokens matching neither
                        // word, or whose role has already signed, get TncAlreadySigned.
                        if (OperatorGuid.Contains("Payor") && !rentalAg.IsPayorSigned.GetValueOrDefault())
                        {
                            var device = devicetypeentity.GetDeviceTypeByID(rentalAg.DeviceTypeID);

                            DocumentVersioningEntity doc = new DocumentVersioningEntity();
                            // The response object is replaced by the versioned template data, so
                            // anything set on the earlier instance is discarded. The stored payor
                            // sign date, converted with Convert.ToDateTime, selects the version,
                            // and the operator branch below passes that same payor date.
                            deviceTrainingAndVideoResponse = doc.GetTemplateDataByOrderId(rentalAg.DeviceTypeID, Convert.ToDateTime(rentalAg.PayorSignDate),
                            OperatorGuid, Convert.ToInt32(rentalAg.LocationID));

                            deviceTrainingAndVideoResponse.RequestPortal = rentalAg.RequestPortal;

                            // device only decides whether CheckOutText and the success code are
                            // added; an unknown device type still returns the versioned text, but
                            // without a success code.
                            if (device != null)
                            {
                                deviceTrainingAndVideoResponse.CheckOutText = receipttemplateentity.GetReceiptTemplateByID(18).TemplateContent;
                                deviceTrainingAndVideoResponse.StatusCode = ServicesConstant.StatusCode;
                            } 
                        }
                        else if (OperatorGuid.Contains("Operator") && !rentalAg.IsOperatorSigned.GetValueOrDefault())
                        {
                            var device = devicetypeentity.GetDeviceTypeByID(rentalAg.DeviceTypeID);

                            DocumentVersioningEntity doc = new DocumentVersioningEntity();
                            deviceTrainingAndVideoResponse = doc.GetTemplateDataByOrderId(rentalAg.DeviceTypeID, Convert.ToDateTime(rentalAg.PayorSignDate),
                            OperatorGuid, Convert.ToInt32(rentalAg.LocationID));

                            deviceTrainingAndVideoResponse.RequestPortal = rentalAg.RequestPortal;

                            if (device != null)
                            {
                                deviceTrainingAndVideoResponse.CheckOutText = receipttemplateentity.GetReceiptTemplateByID(18).TemplateContent;
                                deviceTrainingAndVideoResponse.StatusCode = ServicesConstant.StatusCode;
                            }
                        }
                        else
                        {
                            deviceTrainingAndVideoResponse.StatusCode = ServicesConstant.TncAlreadySigned;
                            deviceTrainingAndVideoResponse.RequestPortal = rentalAg.RequestPortal;
                        }
                    }
                    else
                    {
                        // An arrival date earlier than the current local time sets
                        // RentalArrivalAlreadyPassed as both status and message and skips all text
                        // building.
                        deviceTrainingAndVideoResponse.StatusCode = ServicesConstant.RentalArrivalAlreadyPassed;
                        deviceTrainingAndVideoResponse.Message = ServicesConstant.RentalArrivalAlreadyPassed;
                        deviceTrainingAndVideoResponse.RequestPortal = rentalAg.RequestPortal;
                        return deviceTrainingAndVideoResponse;
                    }

                    // Only responses that carry terms text get names and company filled in; the
                    // TncAlreadySigned path reaches here with no terms and is returned as it is.
                    if (!string.IsNullOrEmpty(deviceTrainingAndVideoResponse.TermsAndConditionText))
                    {
                        var customerentity = new CustomerEntity();
                        var loctionentity = new LocationEntity();
                        var location = loctionentity.GetByLocationID(Convert.ToInt32(rentalAg.LocationID));

                        var customer = customerentity.GetCustomerByID(rentalAg.CustomerId != 0 ? rentalAg.CustomerId : 0);
                        var OperatorEntity = new OperatorEntity();
                        var Operator = OperatorEntity.GetOperatorByID(rentalAg.OperatorId != 0 ? rentalAg.OperatorId : 0);
                        string isOpertorSameAsPayor = string.Empty;
                        string PayorName = customer != null ? customer.FirstName + " " + customer.LastName : default;
                        string OperatorName = Operator != null ? Operator.FirstName + " " + Operator.LastName : default;

                        // Unlike the other methods, this passes fixed strings rather than enum
                        // names: "payorOperatorSame" when the attestation records payor and
                        // operator as the same, otherwise "Payor" or "Operator" according to the
                        // token. A token matching neither leaves the value empty.
                        if (rentalAg.IsPayorOperatorSame)
                        {
                            isOpertorSameAsPayor = Convert.ToString("payorOperatorSame");
                        }
                        else if (OperatorGuid.Contains("Payor"))
                        {
                            isOpertorSameAsPayor = Convert.ToString("Payor");
                        }
                        else if (OperatorGuid.Contains("Operator"))
                        {
                            isOpertorSameAsPayor = Convert.ToString("Operator");
                        }

                        deviceTrainingAndVideoResponse.RentalAgreementText = CommonLogic.ReplaceRentalAgreement(deviceTrainingAndVideoResponse.RentalAgreementText, location.CompanyName);

                        deviceTrainingAndVideoResponse.TermsAndConditionText = CommonLogic.ReplaceTermsAndCondition(
                            deviceTrainingAndVideoResponse.TermsAndConditionText,
                            isOpertorSameAsPayor,
                            PayorName,
                            OperatorName,
                            location.CompanyName
                            );
                    }
                }

                // A null attestation reaches this point with a blank response that has no
                // StatusCode or message.
                return deviceTrainingAndVideoResponse;
            }
            catch (Exception ex)
            {
                deviceTrainingAndVideoResponse.StatusCode = string.Empty;
                deviceTrainingAndVideoResponse.Message = ServicesConstant.SomeErrorOccure;
                deviceTrainingAndVideoResponse.ErrorMessage = ex != null ? Convert.ToString(ex.StackTrace) : string.Empty;
                return deviceTrainingAndVideoResponse;
            }
        }
        /// <summary>
        /// Records one signature step for the attestation identified by the token. It returns true
        /// on success, or false when the token is unknown or anything fails. For the three API
        /// attestation portals, signing takes two steps: the first call marks the payor as signed
        /// and, when payor and operator differ, emails the operator. A later call, once PayorStatus
        /// is true, records the operator's sign date and completion flag. Other portals go straight
        /// to the operator step.
        /// </summary>
        public bool UpdateDeviceTrainingVideoAndData(VideoVersioningMapper.UpdateAttestationRequest updateAttestationRequest)
        {
            try
            {
                var deviceTrainingAndVideoResponse = new VideoVersioningMapper.DeviceTrainingAndVideoResponse();
                var eattestation = new ElectronicAttestationEntity();
                var equipmentOrderEntity = new EquipmentOrderEntity();

                var equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();


                var docverEntity = new DocumentVersioningEntity();

                WriteLog("----------------------------------- UpdateDeviceTrainingVideoAndDataForOperator() -------------------------------------");

                // The attestation is read before the TransactionScope is created, so this read
                // runs outside the ambient transaction used by the save and the calls that follow
                // it.
                var attestationData = eattestation.GetElectronicAttestationByGuid(updateAttestationRequest.OperatorGuid);

                using (TransactionScope scope = new TransactionScope())
                {
                    if (attestationData != null)
                    {
                        if (attestationData.RequestPortal == (int)RequestPortal.APIElectronicAttestationPortal ||
                                attestationData.RequestPortal == (int)RequestPortal.APIElectronicAttestationPortalViaEmail ||
                                    attestationData.RequestPortal == (int)RequestPortal.APIPinApplicationAttestationPortalViaEmail)
                        {
                            // Example with a separate operator: the first call finds PayorStatus
                            // false, stamps PayorSignDate, sets PayorStatus true and sends the
                            // operator email. The second call finds PayorStatus true and sets
                            // OperatorSignDate, plus OperatorStatus from IsCompletedAttestation.
                            // When IsPayorOperatorSame is true no email is sent, and a second call
                            // is still needed to complete the operator step.
                            if (attestationData.PayorStatus)
                            {
                                attestationData.OperatorSignDate = DateTime.Now;
                                attestationData.OperatorStatus = updateAttestationRequest.IsCompletedAttestation;
                            }
                            else
                            {
                                attestationData.PayorSignDate = DateTime.Now;
                                attestationData.PayorStatus = true;
                                if (!attestationData.IsPayorOperatorSame)
                                {
                                    equipmentOrderEntity.SendEmailtoOperator(Convert.ToInt64(attestationData.OperatorID), attestationData.OrderID, attestationData.EAID);
                                }
                            }
                        }
                        else
                        {
                            attestationData.OperatorSignDate = DateTime.Now;
                            attestationData.OperatorStatus = updateAttestationRequest.IsCompletedAttestation;
                        }
                        // Save and SentCopyOfAgreement both run inside the scope, and Complete is
                        // reached only if both return normally. An exception from either disposes
                        // the scope without completing it, so work enlisted in the transaction is
                        // rolled back.
                        eattestation.Save(attestationData);

                        equipmentOrderEntity.SentCopyOfAgreement(updateAttestationRequest.OperatorGuid);
                        scope.Complete();
                        return true;
                    }
                    else
                    {
                        // On the not-found path the scope is completed with no write made, and the
                        // method returns false.
                        scope.Complete();
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // The error is logged through both Logger and WriteLog, along with the token and
                // completion flag, and the caller sees only false.
                Logger.Error("Error at UpdateDeviceTrainingVideoAndDataForOperator()", ex);
                WriteLog("----------------------------------- Error In UpdateDeviceTrainingVideoAndDataForOperator() -------------------------------------");
                WriteLog("Operator Sign Started :" + updateAttestationRequest.IsCompletedAttestation.ToString() + " For Operaor Guid :" + updateAttestationRequest.OperatorGuid);
                WriteLog("Error Message :" + ex.Message + " Inner Exception :" + ex.InnerException);
                return false;
            }
        }
    }
}
