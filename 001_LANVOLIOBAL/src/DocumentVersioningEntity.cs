using System;
using System.Linq;
using LANVOLIO.DAL;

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
            return db.DocumentVersionings.Where(x => x.EndDate == null && x.TemplateID == templateID && x.DeviceTypeID == deviceTypeId && x.IsDefaultTemplate == isDefaultTemplate).FirstOrDefault();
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
                // This compare is case sensitive, unlike the one that closes the version; if the
                // texts differ only in case, a new version is opened while the old one stays open.
                compareValue = string.Compare(updateHTMLTemplate, documentVersioning.Text);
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
    }
}
