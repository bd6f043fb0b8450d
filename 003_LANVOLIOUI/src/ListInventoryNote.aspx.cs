/*
 * Shows the notes of one inventory item, picked by the id query value, and can export them as a
 * PDF download. Drivers are turned away, and a missing, non-numeric or zero id, or an unknown
 * item, sends the user back to ListInventory.aspx. The first GET builds the item header and binds
 * the notes to the repeater. Export renders a local RDLC report from the item's note records and
 * writes the bytes straight to the response.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;

namespace LANVOLIO.UI
{
    public partial class ListInventoryNote : System.Web.UI.Page
    {
        /// <summary>
        /// Set from the id query value on every request; stays 0 when id is absent, which the load
        /// check treats as invalid.
        /// </summary>
        private int inventoryID;
        #region[--Page Load Event--]

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Authentication.HasLoggedUserAsDriver())
            {
                Response.Redirect("NoAccess.aspx");
            }

            divMsg.Visible = false;
            // TryParse both validates and fills inventoryID; a missing id skips this check and is
            // caught by the zero check that follows.
            if (!String.IsNullOrEmpty(CommonLogic.QueryString("id")) && !Int32.TryParse(CommonLogic.QueryString("id").ToString(), out inventoryID))
            {
                Response.Redirect("ListInventory.aspx");
            }
            if (inventoryID == 0)
            {
                Response.Redirect("ListInventory.aspx");
            }
            if (!Page.IsPostBack)
            { 
                BindInventoryNote();
            }
        }

        #endregion
        #region[--Button Event--]  
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListInventory.aspx");
        }

        protected void btnExport_Click(object sender, EventArgs e)
        {
            // The report's item name is the header text built by BindInventoryNote.
            ExportInventoryNoteInPDF("InventoryNote.", ltrInvetoryName.Text, inventoryID);
        }
        #endregion

        #region[--Methods--]

        /// <summary>
        /// Bing inventory note
        /// </summary>
        private void BindInventoryNote()
        {
            trNoDatafound.Visible = false;
            Inventory objInventory = new InventoryEntity().GetInventoryByID(inventoryID);
            if (objInventory != null)
            {
                // The header is the item name, then EMVID only for equipment items, then the
                // location name, each separated by a space.
                ltrInvetoryName.Text = objInventory.ItemName;

                if (objInventory.EquipmentType)
                {
                    ltrInvetoryName.Text = ltrInvetoryName.Text + " " + objInventory.EMVID;
                }

                ltrInvetoryName.Text = ltrInvetoryName.Text + " " + objInventory.Location.LocationName;


                List<InventoryNote> lstInventoryNote = new InventoryNoteEntity().GetAllInventoryNoteByInventoryID(inventoryID);
                //Bind inventory note in repeater
                rptInventoryNote.DataSource = lstInventoryNote;
                rptInventoryNote.DataBind();

                // Export is enabled here only when at least one note exists; otherwise the no-data
                // row is shown.
                if (lstInventoryNote.Count == 0)
                {
                    trNoDatafound.Visible = true;
                }
                else
                {
                    btnExport.Enabled = true;
                }
            }
            else
            {
                Response.Redirect("ListInventory.aspx");
            }
        }

        /// <summary>
        /// Export inventory note
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="inventoryItemName"></param>
        /// <param name="inventoryID"></param>
        private void ExportInventoryNoteInPDF(string fileName, string inventoryItemName, int inventoryID)
        {

            // Filled by Render; extension supplies the suffix placed after the trailing dot in
            // fileName.
            string mimeType = string.Empty;
            string encoding = string.Empty;
            string extension = string.Empty;
            string[] streams;
            Warning[] warnings;

            Byte[] mybytes = null;

            try
            {
                ReportViewer viewerPDF = new ReportViewer();
                viewerPDF.ProcessingMode = ProcessingMode.Local;
                viewerPDF.LocalReport.ReportPath = "Report/InventoryMaintatanceRecord.rdlc";

                List<InventoryNoteRecord> objInventoryNoteRecord = new InventoryNoteEntity().GetInventoryNoteRecordByInventoryID(inventoryID);

                ReportDataSource datasource = new ReportDataSource();
                datasource.Name = "InventoryNoteRecordDataSet";
                // LocalReport matches a data source to the report's data set by this name, so it
                // has to equal the name used in the report definition.
                datasource.Value = objInventoryNoteRecord;

                List<ReportParameter> parameters = new List<ReportParameter>();
                parameters.Add(new ReportParameter("InventoryItemName", inventoryItemName, false));
                parameters.Add(new ReportParameter("LANVOLIOTitle", CommonLogic.GetConfigValue("LANVOLIOTitle"), true));

                // Clearing first leaves this single named data source on the report.
                viewerPDF.LocalReport.DataSources.Clear();
                viewerPDF.LocalReport.DataSources.Add(datasource);
                viewerPDF.LocalReport.SetParameters(parameters);

                //render PDF file
                mybytes = viewerPDF.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);

            }
            catch (Exception ex)
            {
                // An error is shown on the page and leaves mybytes null, so no download is
                // attempted.
                CommonHelper.ShowMessage(MessageType.Error, "Error at Generate Inventory Note pdf : " + ex.Message, divMsg, lblMsg);
            }

            if (mybytes != null && mybytes.Length > 0)
            {
                //Download the PDF
                Response.ClearContent();
                // Example: fileName InventoryNote. joined with extension pdf gives
                // InventoryNote.pdf.
                Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + extension);
                Response.AddHeader("Content-Length", mybytes.Length.ToString());
                Response.ContentType = mimeType;
                Response.BinaryWrite(mybytes);
                // End stops the request so no page markup is appended after the PDF bytes.
                Response.End();
            }
        }
        #endregion      
    }
}
