/*
 * Handles maintenance forms and templates: lookups, save and delete through the inherited db
 * context, PDF download and emailing of a form's stored PDFContent, and paged search through the
 * GetMaintenanceDetail stored procedure. The "last" lookups filter by device type and other fields
 * and pick the row with the highest MaintenanceFormId. Search and count share one procedure,
 * switched by a "Data" or "Count" mode and a "FORM" or "TEMPLATE" kind, with the total returned
 * through an output parameter.
 */
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;

namespace LANVOLIO.BAL
{
    public class MaintenanceFormEntity : BaseEntity
    {
        public List<MaintenanceForm> GetAllMaintenanceForm()
        {
            // Only forms with a positive Status are listed; forms with Status 0 or below are left
            // out.
            return db.MaintenanceForms.Where(x => x.Status > 0).ToList();
        }

        public MaintenanceForm GetLastMaintenanceFormWith(long deviceId, long locationId)
        {
           // Requires IsDefaultTemplate to be null, so forms with the flag set to either true or
           // false are skipped; only Status 1 or 2 qualifies, and the highest id wins.
           return db.MaintenanceForms.Where(x => x.DeviceTypeId == deviceId && x.ParentLocationId == locationId
            && x.IsDefaultTemplate== null && (x.Status == 1 || x.Status == 2)).OrderByDescending(x => x.MaintenanceFormId).FirstOrDefault();
        }

        public void Delete(MaintenanceForm objMaintenanceForm)
        {
            if (objMaintenanceForm != null)
            {
                db.DeleteObject(objMaintenanceForm);
                db.SaveChanges();
            }
        }

        public MaintenanceForm GetFirstMaintenanceForm()
        {
            // No ordering is applied, so which form comes back is up to the database; null when
            // the table is empty.
            return db.MaintenanceForms.FirstOrDefault();
        }

        public MaintenanceForm GetLastMaintenanceFormUsingId(long deviceId, long locationId)
        {
            // Unlike GetLastMaintenanceFormWith, applies no template or status filter.
            return db.MaintenanceForms.Where(x => x.DeviceTypeId == deviceId && x.ParentLocationId == locationId).OrderByDescending(x => x.MaintenanceFormId).FirstOrDefault();
        }
        public MaintenanceForm GetLastMaintenanceTemplateUsingId(long deviceId)
        {
            return db.MaintenanceForms.Where(x => x.DeviceTypeId == deviceId && x.IsDefaultTemplate == true).OrderByDescending(x => x.MaintenanceFormId).FirstOrDefault();
        }
        public MaintenanceForm GetLastMaintenanceDeviceTypeIDWithStatus(long deviceId)
        {
            return db.MaintenanceForms.Where(x => x.DeviceTypeId == deviceId && x.Status == 2).OrderByDescending(x => x.MaintenanceFormId).FirstOrDefault();
        }

        public MaintenanceForm GetMaintenanceFormUsingId(long maintenanceFormId)
        {
            return db.MaintenanceForms.Where(x => x.MaintenanceFormId == maintenanceFormId).FirstOrDefault();
        }

        public bool Save(MaintenanceForm maintenanceForm)
        {
            try
            {
                // An id of 0 means a new form to insert; otherwise SaveChanges persists only what
                // the context already tracks. Any exception is swallowed and reported as false.
                if (maintenanceForm.MaintenanceFormId == 0)
                {
                    db.MaintenanceForms.AddObject(maintenanceForm);
                }
                db.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
           
        }

        public void DownloadPDF(long maintenanceFormId)
        {
            MaintenanceForm objMaintenanceForm = new MaintenanceForm();
            // The form is looked up by id and its stored PDFContent is handed to HiQPdfEntity
            // under the name MaintenanceForm.
            objMaintenanceForm = db.MaintenanceForms.Where(x => x.MaintenanceFormId == maintenanceFormId).FirstOrDefault();

            HiQPdfEntity hq = new HiQPdfEntity();
            hq.GeneratePDF(objMaintenanceForm.PDFContent, "MaintenanceForm");
        }
        
        public bool SendEmailMaintanance(long maintenanceFormId)
        {
            MaintenanceForm objMaintenanceForm = new MaintenanceForm();
            objMaintenanceForm = db.MaintenanceForms.Where(x => x.MaintenanceFormId == maintenanceFormId).FirstOrDefault();

            LocationEntity objLocationEntity;
            objLocationEntity = new LocationEntity();
            Location objLocation = new Location();
            // The recipient comes from the location named by the form's ParentLocationId.
            objLocation = db.Locations.Where(x => x.ID == objMaintenanceForm.ParentLocationId).FirstOrDefault();


            Byte[] pdfByte = null;
            HiQPdfEntity sPDF = new HiQPdfEntity();
            pdfByte = sPDF.GetPDFByte(objMaintenanceForm.PDFContent, "MaintananceForm");


            // Sender and BCC addresses are read from configuration on every call, before any
            // recipient check.
            string fromAddress = CommonLogic.GetConfigValue("FromNoReplyEmailMaintenance");
            string fromName = CommonLogic.GetConfigValue("FromNoReplyEmailMaintenanceName");
            MailAddress frommailAddress = new MailAddress(fromAddress, fromName);
            MailAddress toMailAddress = null;

            string str_bccEmail = CommonLogic.GetConfigValue("Email_bccMailAddressMaintenanceForm");
            string str_bccName = CommonLogic.GetConfigValue("Name_bccMailAddressMaintenanceForm");
            MailAddress bccmailAddress = new MailAddress(str_bccEmail, str_bccName);

            bool IsMailSent = false;
            
            // Mail goes out only when the location exists and has both a contact email and name;
            // otherwise false is returned without sending. The result of SendMailWithAttachment is
            // returned as is.
            if (objLocation != null  && !string.IsNullOrEmpty(objLocation.ContactEmail) && !string.IsNullOrEmpty(objLocation.ContactName))
            {
                toMailAddress = new MailAddress(objLocation.ContactEmail, objLocation.ContactName);
                IsMailSent = CommonLogic.SendMailWithAttachment(frommailAddress, toMailAddress, bccmailAddress, "Please find attached Maintenance form.", "Maintenance", "Maintenance Form",
                    pdfByte, 0, "MaintananceForm.pdf");
            }

            return IsMailSent;
        }

        private void SetHeader(HiQPdf.PdfDocumentControl htmlToPdfDocument)
        {
            htmlToPdfDocument.Header.Enabled = true;
            htmlToPdfDocument.Header.Height = 20;

            float pageWidth;

            // In any orientation other than portrait the page height serves as the width, because
            // the page is turned on its side.
            if (htmlToPdfDocument.PageOrientation != HiQPdf.PdfPageOrientation.Portrait)
            {
                pageWidth = htmlToPdfDocument.PageSize.Height;
            }
            else
            {
                pageWidth = htmlToPdfDocument.PageSize.Width;
            }

            float leftMargin = htmlToPdfDocument.Margins.Left;
            float rightMargin = htmlToPdfDocument.Margins.Right;
            float headerHeight = htmlToPdfDocument.Header.Height;
        }

        public List<GetMaintenanceDetail_Result> GetAllMaintenanceBySearch(string sortField, string sortDirection, string searchText, int pageSize, int pageIndex, long ParentLocationId, long DeviceTypeId, long LoginUserId)
        {
            long booleanCheck;
            long.TryParse(searchText, out booleanCheck);

            // The procedure takes an output parameter for the total; this method passes one but
            // reads only the rows.
            System.Data.Entity.Core.Objects.ObjectParameter totalCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));

           // Data mode with the FORM kind returns one page of rows: pageIndex and pageSize select
           // the page, sortField and sortDirection the order, and Distinct is applied before the
           // list is built.
           return  db.GetMaintenanceDetail("Data", "FORM", searchText, pageIndex, pageSize, ParentLocationId, DeviceTypeId, LoginUserId,
                sortField, sortDirection, totalCount).Distinct().ToList();
        }

        public int GetNoOfMaintenanceBySearch(string searchText, long ParentLocationId, long DeviceTypeId, long LoginUserId)
        {
            long booleanCheck;
            long.TryParse(searchText, out booleanCheck);

            System.Data.Entity.Core.Objects.ObjectParameter totalCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));

            // Count mode passes null for paging and sorting. The rows are read with ToList because
            // Entity Framework fills an output parameter only after the result set has been
            // consumed; reading totalCount.Value earlier would not give the total.
            db.GetMaintenanceDetail("Count", "FORM", searchText, null, null, ParentLocationId, DeviceTypeId, LoginUserId, null, null, totalCount).ToList();
            return Convert.ToInt32(totalCount.Value);
        }

        public List<GetMaintenanceDetail_Result> GetAllMaintenanceTemplateBySearch(string sortField, string sortDirection, string searchText, int pageSize, int pageIndex, long ParentLocationId, long DeviceTypeId, long LoginUserId)
        {
            long booleanCheck;
            long.TryParse(searchText, out booleanCheck);

            System.Data.Entity.Core.Objects.ObjectParameter totalCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));

            // Same as GetAllMaintenanceBySearch but with the TEMPLATE kind.
            return db.GetMaintenanceDetail("Data", "TEMPLATE", searchText, pageIndex, pageSize, ParentLocationId, DeviceTypeId, LoginUserId,
                 sortField, sortDirection, totalCount).Distinct().ToList();
        }

        public int GetNoOfMaintenanceTemplateBySearch(string searchText, long ParentLocationId, long DeviceTypeId, long LoginUserId)
        {
            long booleanCheck;
            long.TryParse(searchText, out booleanCheck);

            System.Data.Entity.Core.Objects.ObjectParameter totalCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));

            // Mirrors GetNoOfMaintenanceBySearch for templates; ToList again forces the rows to be
            // read so totalCount is filled.
            db.GetMaintenanceDetail("Count", "TEMPLATE", searchText, null, null, ParentLocationId, DeviceTypeId, LoginUserId, null, null, totalCount).ToList();
            return Convert.ToInt32(totalCount.Value);
        }
    }
}
