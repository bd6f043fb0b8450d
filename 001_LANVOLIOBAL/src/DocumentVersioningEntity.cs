using System;
using System.Configuration;
using System.Linq;
using LANVOLIO.DAL;
using static LANVOLIO.BAL.ServiceClass.VideoVersioningMapper;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Saves and looks up the version history of document templates and videos; at most one open
    /// row (no EndDate) is expected per key.
    /// </summary>
    public class DocumentVersioningEntity : BaseEntity
    {
        /// <summary>
        /// Create
        /// </summary>
        /// <returns></returns>
        public DocumentVersioning Create()
        {
            return db.DocumentVersionings.CreateObject();
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="documentVersioning"></param>
        public void Save(DocumentVersioning documentVersioning)
        {
            // An ID of 0 means the row has never been stored, so it is added; otherwise only
            // UpdatedDate is changed before saving.
            if (documentVersioning.DocumentVersioningID == 0)
            {
                documentVersioning.CreatedDate = DateTime.Now;
                documentVersioning.UpdatedDate = DateTime.Now;

                db.AddToDocumentVersionings(documentVersioning);
            }
            else
            {
                documentVersioning.UpdatedDate = DateTime.Now;
            }

            db.SaveChanges();
        }

        /// <summary>
        /// Get the open document versioning record for a template and device type
        /// </summary>
        /// <param name="templateID"></param>
        /// <param name="deviceTypeId"></param>
        /// <param name="isDefaultTemplate"></param>
        /// <returns></returns>
        public DocumentVersioning GetDocumentVersioningByTemplateID(long templateID, long deviceTypeId, bool isDefaultTemplate)
        {
            // Only the open version, the one with no EndDate, is returned; closed versions are
            // history.
            return db.DocumentVersionings.Where(x => x.EndDate == null && x.TemplateID == templateID && ((isDefaultTemplate && x.DeviceTypeID == null) || (!isDefaultTemplate && x.DeviceTypeID == deviceTypeId)) && x.IsDefaultTemplate == isDefaultTemplate).FirstOrDefault();
        }

        public DocumentVersioning AddEndDateToVirsioningData(long templateID, long deviceTypeId, bool isDefaultTemplate, string updatedHtmlTemplate)
        {
            DocumentVersioning documentVersioning = GetDocumentVersioningByTemplateID(templateID, deviceTypeId, isDefaultTemplate);

            // The comparison ignores case, so a template that differs only in letter case does not
            // close the open version.
            if (documentVersioning != null && documentVersioning.Text.ToLower() != updatedHtmlTemplate.ToLower())
            {
                documentVersioning.EndDate = DateTime.Now;
                Save(documentVersioning);
            }

            // The row is returned even after it has been closed, so the caller can compare the new
            // text with it.
            return documentVersioning;
        }

        /// <summary>
        /// AddUpdateVersioningData
        /// </summary>
        /// <param name="templateID"></param>
        /// <param name="updateHTMLTemplate"></param>
        /// <param name="userID"></param>
        public void AddUpdateVersioningData(long templateID, string updateHTMLTemplate, long userID, bool isDefaultTemplate, long deviceTypeID = 0)
        {
            DocumentVersioning documentVersioning = AddEndDateToVirsioningData(templateID, deviceTypeID, isDefaultTemplate, updateHTMLTemplate);

            int compareValue = 1;
            if (documentVersioning != null)
            {
                // This compare ignores case, like the one that closes the version, so a new version
                // is opened only when the old one has been closed.
                compareValue = documentVersioning.Text.ToLower() != updateHTMLTemplate.ToLower() ? 1 : 0;
            }

            if (compareValue != 0)
            {
                DocumentVersioning objDocumentVersioning = Create();
                objDocumentVersioning.Text = updateHTMLTemplate;
                objDocumentVersioning.IsDefaultTemplate = isDefaultTemplate;

                // Default templates are not tied to a device type, so DeviceTypeID is stored as
                // null for them.
                if (isDefaultTemplate)
                    objDocumentVersioning.DeviceTypeID = null;
                else
                    objDocumentVersioning.DeviceTypeID = deviceTypeID;

                objDocumentVersioning.TemplateID = templateID;
                objDocumentVersioning.CreatedBy = userID;
                objDocumentVersioning.UpdatedBy = userID;
                objDocumentVersioning.StartDate = DateTime.Now;
                Save(objDocumentVersioning);
            }
        }

        /// <summary>
        /// Training video text, rental agreement and terms and conditions of a device type as they
        /// stood at the sign date, with the training video and the company of the location.
        /// </summary>
        /// <param name="deviceTypeID"></param>
        /// <param name="signDate">DateTime.MinValue (not signed yet) takes the current texts</param>
        /// <param name="token">payor or operator token of the attestation, or empty</param>
        /// <param name="locationID"></param>
        /// <returns></returns>
        public DeviceTrainingAndVideoResponse GetTemplateDataByOrderId(long deviceTypeID, DateTime signDate, string token, long locationID)
        {
            DeviceTrainingAndVideoResponse deviceTrainingAndVideoResponse = new DeviceTrainingAndVideoResponse();
            DeviceType device = new DeviceTypeEntity().GetDeviceTypeByID(deviceTypeID);
            ReceiptTemplateEntity receiptTemplateEntity = new ReceiptTemplateEntity();

            // Template 19 is the training video text, 20 the rental agreement and 16 the terms and
            // conditions; without a version the device text, then the default template, is used.
            deviceTrainingAndVideoResponse.TraningVideoText = GetTextAtDate(19, deviceTypeID, signDate) ?? device?.VideoText ?? receiptTemplateEntity.GetReceiptTemplateByID(19).TemplateContent;
            deviceTrainingAndVideoResponse.RentalAgreementText = GetTextAtDate(20, deviceTypeID, signDate) ?? device?.RentalAgreementText ?? receiptTemplateEntity.GetReceiptTemplateByID(20).TemplateContent;
            deviceTrainingAndVideoResponse.TermsAndConditionText = GetTextAtDate(16, deviceTypeID, signDate) ?? device?.TermsAndConditionText ?? receiptTemplateEntity.GetReceiptTemplateByID(16).TemplateContent;
            deviceTrainingAndVideoResponse.ModifiedTermsAndConditionText = deviceTrainingAndVideoResponse.TermsAndConditionText;

            string videoname = new DeviceVideoMappingEntity().GetVideoNameByLocation(locationID, deviceTypeID);
            if (videoname != string.Empty)
            {
                deviceTrainingAndVideoResponse.TrainingVideoURL = ConfigurationManager.AppSettings["AWSS3BucketURL"] + "/" + ConfigurationManager.AppSettings["AWSS3DeviceTrainingVideoFolder"] + "/" + videoname;
            }

            Location location = new LocationEntity().GetByLocationID(Convert.ToInt32(locationID));
            deviceTrainingAndVideoResponse.CompanyName = location?.CompanyName;
            deviceTrainingAndVideoResponse.RentalCompanyName = location?.CompanyName;
            deviceTrainingAndVideoResponse.DeviceTypeID = deviceTypeID;
            deviceTrainingAndVideoResponse.LocationID = locationID;
            if (!string.IsNullOrEmpty(token))
            {
                deviceTrainingAndVideoResponse.AttestationID = db.ElectronicAttestations.Where(x => x.OperatorToken == token || x.PayorToken == token).Select(x => x.EAID).FirstOrDefault();
            }
            return deviceTrainingAndVideoResponse;
        }

        /// <summary>
        /// The version of a template in force at the date: the device type's own version first,
        /// then the default one. Null when neither has a version.
        /// </summary>
        private string GetTextAtDate(long templateID, long deviceTypeID, DateTime date)
        {
            var versions = db.DocumentVersionings.Where(x => x.TemplateID == templateID && ((x.IsDefaultTemplate == false && x.DeviceTypeID == deviceTypeID) || x.IsDefaultTemplate == true));
            versions = date == DateTime.MinValue
                ? versions.Where(x => x.EndDate == null)
                : versions.Where(x => x.StartDate <= date && (x.EndDate == null || x.EndDate > date));
            return versions.OrderBy(x => x.IsDefaultTemplate).ThenByDescending(x => x.StartDate).Select(x => x.Text).FirstOrDefault();
        }
    }
}
