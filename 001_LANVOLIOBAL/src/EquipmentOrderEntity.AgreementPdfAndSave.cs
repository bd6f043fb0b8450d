/*
 * Emails a PDF copy of a signed agreement and saves equipment orders through the class's db
 * context. SentCopyOfAgreement finds an electronic attestation by token and loads the order, its
 * detail line, the device, the operator and the template texts. It picks a recipient and signer
 * from RequestPortal and the two sign dates, then fills the response with names. PDFAttachment
 * turns that response into HTML and renders it to bytes, and OrderDetails builds the HTML message
 * text. Save and SaveEquipmentOrderDetail stamp audit dates and add untracked entities before
 * committing.
 */
using log4net;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Transactions;
using static LANVOLIO.BAL.EquipmentOrderEntity;
using static LANVOLIO.BAL.ServiceClass.VideoVersioningMapper;
using static System.Collections.Specialized.BitVector32;

namespace LANVOLIO.BAL
{
    public partial class EquipmentOrderEntity : BaseEntity
    {
        /// <summary>
        /// The token may be either the payor's or the operator's token on the attestation. Any
        /// exception is logged and swallowed, so the caller gets no signal of whether a mail was
        /// sent.
        /// </summary>
        public void SentCopyOfAgreement(string Token)
        {
            try
            {
                var equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                var documentVersioning = new DocumentVersioningEntity();
                // The join runs through PayorId, so FirstName, LastName and EmailAddress are
                // always the payor's, even when the token given is the operator token. Only the
                // first matching attestation is used.
                var Payordata = (from cs in db.Customers
                                 join EA in db.ElectronicAttestations on cs.ID equals EA.PayorId
                                 where EA.PayorToken == Token || EA.OperatorToken == Token
                                 select new
                                 {
                                     EA.OperatorSignDate,
                                     EA.RequestPortal,
                                     EA.PayorSignDate,
                                     cs.FirstName,
                                     cs.LastName,
                                     cs.EmailAddress,
                                     EA.OrderID,
                                     EA.PayorId,
                                     EA.OperatorID,
                                     EA.IsPayorOperatorSame,
                                     EA.SubOrderID
                                 }).FirstOrDefault();

                // The order header supplies PickupLocationID for the template lookup and
                // Location.CompanyName for the agreement text.
                var equipmentOrderDetails = db.EquipmentOrders.Where(m => m.ID == Payordata.OrderID).FirstOrDefault();

                var EquipmentDetail = new EquipmentOrderDetail();
                // A positive SubOrderID selects that exact detail line, and it must also belong to
                // the order. Otherwise the first detail line of the order is used.
                if (Payordata.SubOrderID != null && Payordata.SubOrderID > 0)
                {
                    EquipmentDetail = db.EquipmentOrderDetails.Where(m => m.ID == Payordata.SubOrderID && m.EquipmentOrderID == Payordata.OrderID).FirstOrDefault();
                }
                else
                {
                    EquipmentDetail = db.EquipmentOrderDetails.Where(m => m.EquipmentOrderID == Payordata.OrderID).FirstOrDefault();
                }
                var device = db.DeviceTypes.Where(m => m.ID == EquipmentDetail.DeviceTypeID).FirstOrDefault();
                var Operatordetails = db.Operators.Where(m => m.ID == Payordata.OperatorID).FirstOrDefault();
                // Template texts and the training video URL are looked up by device type, payor
                // sign date, token and pickup location. The lookup's result is then filled in with
                // names by whichever branch below matches.
                var deviceTrainingAndVideoResponse = documentVersioning.GetTemplateDataByOrderId(EquipmentDetail.DeviceTypeID, Convert.ToDateTime(Payordata.PayorSignDate), Token,Convert.ToInt32(equipmentOrderDetails.PickupLocationID));
                // All five lookups must return a value, or the method ends without sending
                // anything.
                if (Payordata != null && EquipmentDetail != null && device != null && Operatordetails != null && deviceTrainingAndVideoResponse != null)
                {
                    // This default recipient is kept only when none of the branches below matches.
                    MailAddress toUserAddress = new MailAddress("notify@mailer.example", "Mailer");
                    StringBuilder sbAppendedMessage = new StringBuilder();
                    
                    //AgreementAttachment
                    byte[] fileAttachment = null;

                    MailAddress fromUserAddress = new MailAddress("notify@mailer.example", "Mailer");
                    string fromEmail = CommonLogic.GetConfigValue("FromNoReplyEmail");
                    string fromName = CommonLogic.GetConfigValue("FromNoReplyName");
                    MailAddress fromAddress = new MailAddress(fromEmail, fromName);
                    // Holds the HTML text from OrderDetails: a greeting, the order number, the
                    // device, and the arrival and departure times.
                    string CopyOfAgreementMailSubject = OrderDetails(Payordata.OrderID, Token);
                    // RequestPortal 2 or 4, the payor has signed and the operator has not. The
                    // payor gets a copy signed as "Payor" and dated with the payor's sign date.
                    if((Payordata.RequestPortal == 2 || Payordata.RequestPortal == 4) && Payordata.PayorSignDate != null)
                    {
                        if(Payordata.OperatorSignDate==null && !string.IsNullOrEmpty(Payordata.EmailAddress))
                        {
                            deviceTrainingAndVideoResponse.IsPayorOperatorSame = Payordata.IsPayorOperatorSame;
                            deviceTrainingAndVideoResponse.OperatorName = Operatordetails.FirstName + " " + Operatordetails.LastName + "";
                            deviceTrainingAndVideoResponse.PayorName = Payordata.FirstName + " " + Payordata.LastName + "";
                            deviceTrainingAndVideoResponse.RentalCompanyName = equipmentOrderDetails.Location.CompanyName;
                            fileAttachment = PDFAttachment("Payor", Payordata.FirstName + " " + Payordata.LastName + "", Payordata.OrderID, Convert.ToDateTime(Payordata.PayorSignDate), deviceTrainingAndVideoResponse);
                            toUserAddress = new MailAddress(Payordata.EmailAddress, Payordata.FirstName + " " + Payordata.LastName + "");
                            goto message;
                        }                        
                    }
                    // Same portals, but the operator has also signed. The copy then goes to the
                    // operator and is dated with the operator's sign date. The OperatorSignDate
                    // tests make this branch and the one above mutually exclusive.
                    if ((Payordata.RequestPortal == 2 || Payordata.RequestPortal == 4) && Payordata.PayorSignDate != null)
                    {
                        if (Payordata.OperatorSignDate!=null && !string.IsNullOrEmpty(Operatordetails.EmailId))
                        {
                            deviceTrainingAndVideoResponse.PayorName = Payordata.FirstName + " " + Payordata.LastName + "";
                            deviceTrainingAndVideoResponse.OperatorName = Operatordetails.FirstName + " " + Operatordetails.LastName + "";
                            deviceTrainingAndVideoResponse.IsPayorOperatorSame = Payordata.IsPayorOperatorSame;
                            deviceTrainingAndVideoResponse.RentalCompanyName = equipmentOrderDetails.Location.CompanyName;
                            fileAttachment = PDFAttachment("Operator", Operatordetails.FirstName + " " + Operatordetails.LastName + "", Payordata.OrderID, Convert.ToDateTime(Payordata.OperatorSignDate), deviceTrainingAndVideoResponse);
                            toUserAddress = new MailAddress(Operatordetails.EmailId, Operatordetails.FirstName + " " + Operatordetails.LastName + "");
                            goto message;
                        }
                    }

                    // RequestPortal 1 or 3, with both parties signed: the operator gets the copy.
                    // For example, portal 3 with only the payor signed skips this branch and
                    // reaches the next one.
                    if ((Payordata.RequestPortal == 1 || Payordata.RequestPortal == 3) && Payordata.OperatorSignDate != null)
                    {
                        if (Payordata.PayorSignDate != null && !string.IsNullOrEmpty(Operatordetails.EmailId))
                        {
                            deviceTrainingAndVideoResponse.OperatorName = Operatordetails.FirstName + " " + Operatordetails.LastName + "";
                            deviceTrainingAndVideoResponse.PayorName = Payordata.FirstName + " " + Payordata.LastName + "";
                            deviceTrainingAndVideoResponse.IsPayorOperatorSame = Payordata.IsPayorOperatorSame;
                            deviceTrainingAndVideoResponse.RentalCompanyName = equipmentOrderDetails.Location.CompanyName;
                            fileAttachment = PDFAttachment("Operator", Operatordetails.FirstName + " " + Operatordetails.LastName + "", Payordata.OrderID, Convert.ToDateTime(Payordata.OperatorSignDate), deviceTrainingAndVideoResponse);
                            toUserAddress = new MailAddress(Operatordetails.EmailId, Operatordetails.FirstName + " " + Operatordetails.LastName + "");
                            goto message;
                        }
                    }
                    // RequestPortal 3 with only the payor signed sends the payor's copy. This
                    // branch does not set RentalCompanyName, so the agreement uses whatever value
                    // the template lookup returned.
                    if (Payordata.RequestPortal == 3)
                    {
                        if (Payordata.PayorSignDate != null)
                        {
                            if (Payordata.OperatorSignDate == null && !string.IsNullOrEmpty(Payordata.EmailAddress))
                            {
                                deviceTrainingAndVideoResponse.IsPayorOperatorSame = Payordata.IsPayorOperatorSame;
                                deviceTrainingAndVideoResponse.OperatorName = Operatordetails.FirstName + " " + Operatordetails.LastName + "";
                                deviceTrainingAndVideoResponse.PayorName = Payordata.FirstName + " " + Payordata.LastName + "";
                                fileAttachment = PDFAttachment("Payor", Payordata.FirstName + " " + Payordata.LastName + "", Payordata.OrderID, Convert.ToDateTime(Payordata.PayorSignDate), deviceTrainingAndVideoResponse);
                                toUserAddress = new MailAddress(Payordata.EmailAddress, Payordata.FirstName + " " + Payordata.LastName + "");
                                goto message;
                            }
                        }
                    }
                    // Reached by each goto, or by falling through when no branch matched. In the
                    // latter case fileAttachment is still null and the default recipient is used.
                    message:
                    CommonLogic.SendMailWithAttachment(fromAddress, toUserAddress, fromUserAddress, CopyOfAgreementMailSubject, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your agreement information", "Electronic Attestation To Operator Email", fileAttachment, Payordata.OrderID, "");
                }
            }
            catch (Exception ex)
            {
                // Failures from the lookups, the PDF rendering or the mail send all end here and
                // are only logged.
                Logger.Error("Error at SentCopyOfAgreement", ex);
            }
        }
        /// <summary>
        /// Builds an HTML page and renders it to PDF bytes. The page holds the signer's name and
        /// sign time, a training video link or a placeholder, the video text, the rental agreement
        /// and the terms. It returns null when the response is null. It overwrites
        /// RentalAgreementText and TermsAndConditionText on the object passed in, so a second call
        /// on the same object works on already-substituted text.
        /// </summary>
        public byte[] PDFAttachment(string UserType, string CustomerName, long OrderId, DateTime SignDate, DeviceTrainingAndVideoResponse deviceTrainingVideoResponse)
        {
            byte[] AgreementAttachment = null;
            if (deviceTrainingVideoResponse != null)
            {
                string sbAppendedMessage = string.Empty;

                sbAppendedMessage = "Attestation completed by: " + CustomerName + " <br />";
                sbAppendedMessage = sbAppendedMessage + "Date / Time of Attestation: " + SignDate.ToString() + " <br />";
                sbAppendedMessage = sbAppendedMessage + "<br/>";

                if (deviceTrainingVideoResponse.TrainingVideoURL != null && deviceTrainingVideoResponse.TrainingVideoURL != "")
                {
                    // new Uri needs an absolute URL and throws on anything else. The link text is
                    // only the last path segment: a path ending in /videos/intro.mp4 shows
                    // "intro.mp4".
                    Uri Urlpath = new Uri(deviceTrainingVideoResponse.TrainingVideoURL);
                    string filename = System.IO.Path.GetFileName(Urlpath.LocalPath);
                    sbAppendedMessage = sbAppendedMessage + "<div style='margin-left:15px;margin-right:10px;font-size:25px!important;'><b>Training Video URL: </b><a href='" + deviceTrainingVideoResponse.TrainingVideoURL + "' target='_blank'>" + filename + "</a></div><br/>";
                }
                else
                {
                    sbAppendedMessage = sbAppendedMessage + "<div style='margib-left:15px;margin-right:10px;font-size:25px!important;'><b>Training Video URL: </b>There is no Traning Video to Display</div><br/>";
                }
                string TandCText;
                string PayorAndOperator;

                TandCText = string.Empty;
                PayorAndOperator = string.Empty;
                // The raw terms text is kept here because the property is replaced with the
                // substituted version a few lines below.
                TandCText = deviceTrainingVideoResponse.TermsAndConditionText;
                // When payor and operator are the same person, "PayorOperatorSame" is used
                // whatever UserType says. Otherwise the lowercased UserType picks "payor" or
                // "operator". Any other value leaves an empty string.
                if (deviceTrainingVideoResponse.IsPayorOperatorSame == true)
                {
                    PayorAndOperator = "PayorOperatorSame";
                }
                else
                {
                    if (UserType.ToLower() == "payor")
                    {
                        PayorAndOperator = "payor";
                    }
                    else if (UserType.ToLower() == "operator")
                    {
                        PayorAndOperator = "operator";
                    }
                }
                // Placeholders in the rental agreement are filled with the rental company name.
                deviceTrainingVideoResponse.RentalAgreementText = CommonLogic.ReplaceRentalAgreement(deviceTrainingVideoResponse.RentalAgreementText, deviceTrainingVideoResponse.RentalCompanyName);
                // The terms are filled using the payor/operator mode worked out above and the
                // names set by SentCopyOfAgreement.
                deviceTrainingVideoResponse.TermsAndConditionText = CommonLogic.ReplaceTermsAndCondition(TandCText, PayorAndOperator, deviceTrainingVideoResponse.PayorName, deviceTrainingVideoResponse.OperatorName, deviceTrainingVideoResponse.RentalCompanyName);
                sbAppendedMessage = sbAppendedMessage + "<div style='margin-left:15px;margin-right:10px;font-size:25px!important;'>" + deviceTrainingVideoResponse.TraningVideoText + "</div></br>";
                sbAppendedMessage = sbAppendedMessage + "<div style='margin-left:15px;margin-right:10px;font-size:30px!important;'>" + deviceTrainingVideoResponse.RentalAgreementText + "</div></br>";
                sbAppendedMessage = sbAppendedMessage + "<div style='margin-left:15px;margin-right:10px;font-size:30px!important;'>" + deviceTrainingVideoResponse.TermsAndConditionText + "</div>";
                // Point sizes in the stored texts become pixel sizes, so "font-size:12.0pt" turns
                // into "font-size:12px". The style block is appended after this replacement, so
                // its 10.0pt values stay in points.
                sbAppendedMessage = sbAppendedMessage.Replace(".0pt", "px");
                sbAppendedMessage = sbAppendedMessage + "<style>.MsoNormal{font-size:10.0pt !important;} span{font-size: 10.0pt !important;}</style>";

                // The finished HTML string is handed to HiQPdfEntity.GetPDFByte, whose byte array
                // is the method's result.
                HiQPdfEntity hiQPDFEntity = new HiQPdfEntity();
                AgreementAttachment = hiQPDFEntity.GetPDFByte(sbAppendedMessage, "AgreementInformation");
            }
            return AgreementAttachment;
        }
        /// <summary>
        /// Builds the same page as PDFAttachment but skips placeholder substitution and the
        /// payor/operator mode. The texts appear exactly as stored in the response, and the
        /// response object is not modified.
        /// </summary>
        public byte[] PDFAttachmentBuffer(string UserType, string CustomerName, long OrderId, DateTime SignDate, DeviceTrainingAndVideoResponse deviceTrainingVideoResponse)
        {
            byte[] AgreementAttachment = null;
            if (deviceTrainingVideoResponse != null)
            {
                string sbAppendedMessage = string.Empty;

                sbAppendedMessage = "Attestation completed by: " + CustomerName + " <br />";
                sbAppendedMessage = sbAppendedMessage + "Date / Time of Attestation: " + SignDate.ToString() + " <br />";
                sbAppendedMessage = sbAppendedMessage + "<br/>";               

                if (deviceTrainingVideoResponse.TrainingVideoURL != null && deviceTrainingVideoResponse.TrainingVideoURL != "")
                {
                    Uri Urlpath = new Uri(deviceTrainingVideoResponse.TrainingVideoURL);
                    string filename = System.IO.Path.GetFileName(Urlpath.LocalPath);
                    sbAppendedMessage = sbAppendedMessage + "<div style='margin-left:15px;margin-right:10px;font-size:25px!important;'><b>Training Video URL: </b><a href='" + deviceTrainingVideoResponse.TrainingVideoURL + "' target='_blank'>" + filename + "</a></div><br/>";
                }
                else
                {
                    sbAppendedMessage = sbAppendedMessage + "<div style='margib-left:15px;margin-right:10px;font-size:25px!important;'><b>Training Video URL: </b>There is no Traning Video to Display</div><br/>";
                }                             

                sbAppendedMessage = sbAppendedMessage + "<div style='margin-left:15px;margin-right:10px;font-size:25px!important;'>" + deviceTrainingVideoResponse.TraningVideoText + "</div></br>";
                sbAppendedMessage = sbAppendedMessage + "<div style='margin-left:15px;margin-right:10px;font-size:30px!important;'>" + deviceTrainingVideoResponse.RentalAgreementText + "</div></br>";
                sbAppendedMessage = sbAppendedMessage + "<div style='margin-left:15px;margin-right:10px;font-size:30px!important;'>" + deviceTrainingVideoResponse.TermsAndConditionText + "</div>";
                // Same pt-to-px conversion as in PDFAttachment, applied before the style block is
                // appended.
                sbAppendedMessage = sbAppendedMessage.Replace(".0pt", "px");
                sbAppendedMessage = sbAppendedMessage + "<style>.MsoNormal{font-size:10.0pt !important;} span{font-size: 10.0pt !important;}</style>";

                HiQPdfEntity hiQPDFEntity = new HiQPdfEntity();
                AgreementAttachment = hiQPDFEntity.GetPDFByte(sbAppendedMessage, "AgreementInformation");
            }
            return AgreementAttachment;
        }
        public void Save(EquipmentOrder equipmentOrder)
        {
            // A Detached entity is not tracked by the context, so it is treated as new: both dates
            // are stamped and it is added. A tracked entity only gets a new UpdatedDate.
            if (equipmentOrder.EntityState == System.Data.Entity.EntityState.Detached)
            {
                equipmentOrder.CreatedDate = DateTime.Now;
                equipmentOrder.UpdatedDate = DateTime.Now;
                db.AddToEquipmentOrders(equipmentOrder);
            }
            else
            {
                equipmentOrder.UpdatedDate = DateTime.Now;
            }
            // SaveChanges commits every pending change in the context, not only this order.
            db.SaveChanges();
        }
        public void SaveEquipmentOrderDetail(EquipmentOrderDetail equipmentOrderDetail)
        {
            // Same rule as Save: untracked detail lines are added with both dates, tracked ones
            // only get UpdatedDate refreshed.
            if (equipmentOrderDetail.EntityState == System.Data.Entity.EntityState.Detached)
            {
                equipmentOrderDetail.CreatedDate = DateTime.Now;
                equipmentOrderDetail.UpdatedDate = DateTime.Now;
                db.AddToEquipmentOrderDetails(equipmentOrderDetail);
            }
            else
            {
                equipmentOrderDetail.UpdatedDate = DateTime.Now;
            }
            // Commits all pending changes in the context, including any made before this call.
            db.SaveChanges();
        }
        /// <summary>
        /// Get total equipment Order
        /// </summary>
        public int CheckIsCustomerSecondOrder(long customerID)
        {
            // Returns a count rather than a yes/no. Company orders and deleted orders are
            // excluded, so a count of 1 means the customer has exactly one personal, undeleted
            // order.
            return db.EquipmentOrders.Where(x => x.CustomerID == customerID && x.IsCompanyOrder == false && x.IsDeleted == false).Count();
        }

        public string DateFormat(DateTime dtnow)
        {
            // The format string yields the full month name in the current culture followed by a
            // space. The return adds another space, so the month is followed by two spaces, then
            // the day with no leading zero, a comma and the year.
            string strDate = string.Format("{0:MMMM} ", dtnow);
            return (strDate + " " + dtnow.Day.ToString() + ", " + dtnow.Year.ToString());
        }

        /// <summary>
        /// Mail body sent with the copy of the agreement: the order number and the rental of the
        /// attestation the token belongs to.
        /// </summary>
        public string OrderDetails(long OrderID, string Token)
        {
            // The attestation must belong to this order and match either token. It supplies the
            // sub-order used to choose the detail line.
            ElectronicAttestation electronicAttestation = db.ElectronicAttestations.Where(x => x.OrderID == OrderID && (x.PayorToken == Token || x.OperatorToken == Token)).FirstOrDefault();
            // A missing attestation or a null SubOrderID gives 0. That makes the filter below
            // accept any detail line of the order, so the first one is used.
            long subOrderID = electronicAttestation != null && electronicAttestation.SubOrderID != null ? Convert.ToInt64(electronicAttestation.SubOrderID) : 0;
            // With subOrderID 17, only the detail line with ID 17 in this order matches. With 0,
            // the first line of the order is taken.
            EquipmentOrderDetail equipmentOrderDetail = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == OrderID && (subOrderID == 0 || x.ID == subOrderID)).FirstOrDefault();

            StringBuilder sbBody = new StringBuilder();
            sbBody.Append("Hello,<br /><br />");
            sbBody.Append("Please find attached a copy of your signed agreement for order " + GetOrderIDWithPrefix(OrderID) + ".<br />");
            // Device and stay times are added only when a detail line was found. Otherwise the
            // text has just the greeting, the order number and the closing.
            if (equipmentOrderDetail != null)
            {
                sbBody.Append("Device: " + equipmentOrderDetail.DeviceType.DeviceTypeName + "<br />");
                // The custom format gives a two-digit month and day, a four-digit year, and a
                // 12-hour time with an AM/PM marker.
                sbBody.Append("Arrival: " + equipmentOrderDetail.ArrivalDate.ToString("MM/dd/yyyy hh:mm tt") + "<br />");
                sbBody.Append("Departure: " + equipmentOrderDetail.DepartureDate.ToString("MM/dd/yyyy hh:mm tt") + "<br />");
            }
            // The closing line is signed with the "LANVOLIOMailMerchant" configuration value.
            sbBody.Append("<br />Thank you,<br />" + CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));
            return sbBody.ToString();
        }

    }
}
