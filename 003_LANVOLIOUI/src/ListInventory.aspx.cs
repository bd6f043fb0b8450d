/*
 * Shows a paged, sortable, searchable list of inventory items filtered by location, and lets the
 * user delete an item, open its edit page or download its notes as a PDF report. The sort column
 * and direction are kept in ViewState: they are set on first load, flipped by Custom_Command and
 * handed to the data source in odsInventory_Selecting together with the search text and location
 * IDs. The static GetInventoryData and GetTotalRowCount take parameters with those same names and
 * query InventoryEntity. The current search is also turned into a return-URL fragment, which is
 * held in ViewState and appended to each row's edit link.
 */
using AjaxControlToolkit;
using Microsoft.Reporting.WebForms;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ListInventory : System.Web.UI.Page
    {
        /// <summary>
        /// Kept in ViewState so the return-URL fragment survives postbacks. It is recomputed only
        /// on first load and on Search, so typing without pressing Search leaves the old fragment
        /// in the edit links.
        /// </summary>
        public string encodedQueryStringData
        {
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Drivers are sent away before anything else runs, and Response.Redirect ends the
            // response here. A status of "s" (any case) in the query string means another page has
            // just saved a record.
            if (Authentication.HasLoggedUserAsDriver())
            {
                Response.Redirect("NoAccess.aspx");
            }
            divMsg.Visible = false;
            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }
                // Binding the locations on first load only lets the drop-down keep its items and
                // selection across postbacks through its own view state.
                BindLocation();
                ViewState["SortBy"] = "ItemName";
                ViewState["AscDesc"] = "ASC";
                // The order matters here. The text box is first filled from the "searchtext" query
                // value, and only then is the fragment built from it, so a return trip from the
                // edit page restores both the search and the links.
                SetEncodedQueryStringData();
                encodedQueryStringData = GetEncodedQueryStringData();
            }
        }
        /// <summary>
        /// ViewState "SortBy" and "AscDesc" are assumed set, which Page_Load does on first load.
        /// Paging arguments are not set here.
        /// </summary>
        protected void odsInventory_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = ViewState["AscDesc"].ToString();
            e.InputParameters["searchText"] = txtSearchText.Text;
            // This is either the one selected location ID or a comma-separated list of every
            // drop-down value.
            e.InputParameters["LocationIDs"] = GetAllLocationIds();
        }
        protected void Custom_Command(object sender, CommandEventArgs e)
        {
            if (e.CommandName.ToUpper() == "CUSTOMSORT")
            {
                // Each click flips the direction, even when a different column is clicked. For
                // example, after ASC on ItemName, clicking Location sorts Location DESC. A missing
                // or empty direction becomes DESC.
                if (ViewState["AscDesc"] == null || ViewState["AscDesc"].ToString() == "")
                {
                    ViewState["AscDesc"] = "DESC";
                }
                else if (ViewState["AscDesc"].ToString() == "ASC")
                {
                    ViewState["AscDesc"] = "DESC";
                }
                else
                {
                    ViewState["AscDesc"] = "ASC";
                }

                // SortBy becomes the command argument of the clicked link, which SetSortImage
                // later matches case-insensitively against its known keys.
                ViewState["SortBy"] = e.CommandArgument;
                lvInventory.DataBind();
            }
            else if (e.CommandName.ToUpper() == "CUSTOMDELETE")
            {
                // If the ID no longer matches an inventory record, nothing is deleted and no
                // message is shown.
                InventoryEntity iEntity = new InventoryEntity();
                Inventory inventory = iEntity.GetInventoryByID(Convert.ToInt32(e.CommandArgument));
                if (inventory != null)
                {
                    try
                    {
                        // The list is rebound only after a successful delete. Any exception from
                        // Delete is shown with its message and leaves the list as it was.
                        iEntity.Delete(inventory);
                        lvInventory.DataBind();
                        CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Inventory Delete Error : " + ex.Message, divMsg, lblMsg);
                    }
                }
            }
        }
        protected void lvInventory_PreRender(object sender, EventArgs e)
        {
            SetSortImage();
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Search rebuilds the return-URL fragment from the current text before rebinding, so
            // edit links carry the new search.
            encodedQueryStringData = GetEncodedQueryStringData();
            lvInventory.DataBind();
        }
        protected void btnInventory_Click(object sender, EventArgs e)
        {
            Response.Redirect("AddInventory.aspx");
        }
        protected void btnExportPDF_Click(object sender, EventArgs e)
        {
            int inventoryID = 0;
            // Nothing happens unless the hidden field holds a positive integer, which is the ID of
            // the item to export.
            if (int.TryParse(hdnInventoryID.Value, out inventoryID) && inventoryID > 0)
            {
                InventoryEntity inventoryEntity = new InventoryEntity();
                Inventory inventory = inventoryEntity.GetInventoryByID(inventoryID);

                if (inventory != null)
                {
                    // The report title is built as name, EMVID (only for equipment) and location
                    // name, joined by spaces. For example, "Drill", "E12" and "North" give "Drill
                    // E12 North".
                    string inventoryItemName = inventory.ItemName;
                    if (inventory.EquipmentType)
                    {
                        inventoryItemName = inventoryItemName + " " + inventory.EMVID;
                    }

                    inventoryItemName = inventoryItemName + " " + inventory.Location.LocationName;
                    // The base name ends in a dot so that the extension reported by Render
                    // completes it, for example "InventoryNote.pdf".
                    ExportInventoryNoteInPDF("InventoryNote.", inventoryItemName, Convert.ToInt32(hdnInventoryID.Value));
                }
            }
        }
        protected void lvInventory_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                GetInventoryDetail inventoryDetail = e.Item.DataItem as GetInventoryDetail;
                HyperLink hypEdit = e.Item.FindControl("hypEdit") as HyperLink;
                // The fragment begins with "&returnURL=", so it follows the id parameter. For
                // example, a search for "pump" yields
                // "AddInventory.aspx?id=7&returnURL=ListInventory.aspx%3fsearchtext%3dpump".
                hypEdit.NavigateUrl = "AddInventory.aspx?id=" + Convert.ToString(inventoryDetail.ID) + encodedQueryStringData;
            }
        }
        public static List<GetInventoryDetail> GetInventoryData(string sortField, string sortDirection, string searchText, string LocationIDs, int pageSize, int startRowIndex)
        {
            // This is a zero-based page number. For example, startRowIndex 20 with pageSize 10
            // gives page 2, and a pageSize of zero throws DivideByZeroException.
            int pageNumber = startRowIndex / pageSize;

            var data = new InventoryEntity().GetAllInventoryDetailBySearch(sortField, sortDirection, searchText, Authentication.HasLoggedUserAsSuperAdmin(), LocationIDs, pageSize, pageNumber);
            return data;
        }
        /// <summary>
        /// The sort arguments are accepted but not passed on, because the count depends only on the
        /// search text, the super-admin flag and the location IDs.
        /// </summary>
        public static int GetTotalRowCount(string sortField, string sortDirection, string searchText, string LocationIDs)
        {
            return new InventoryEntity().GetNoOfInventoryDetailBySearch(searchText, Authentication.HasLoggedUserAsSuperAdmin(), LocationIDs);
        }
        private void SetSortImage()
        {
            // The header links are looked up and styled only when the list has rows. With no rows,
            // nothing is touched.
            if (lvInventory.Items.Count > 0)
            {
                LinkButton columnSortEquipmentName = lvInventory.FindControl("lnkSortEquipmentName") as LinkButton;
                LinkButton columnSortMakeOfItem = lvInventory.FindControl("lnkSortMakeOfItem") as LinkButton;
                LinkButton columnSortModelOfItem = lvInventory.FindControl("lnkSortModelOfItem") as LinkButton;
                LinkButton columnSortEquipmentType = lvInventory.FindControl("lnkSortEquipmentType") as LinkButton;
                LinkButton columnSortLocation = lvInventory.FindControl("lnkSortLocation") as LinkButton;
                LinkButton columnSortAccessoryType = lvInventory.FindControl("lnkSortAccessoryType") as LinkButton;
                LinkButton columnSortEMVID = lvInventory.FindControl("lnkSortEMVID") as LinkButton;

                // Every column's class is cleared first, so only the current sort column ends up
                // marked.
                columnSortEquipmentName.Attributes.Add("class", "");
                columnSortMakeOfItem.Attributes.Add("class", "");
                columnSortModelOfItem.Attributes.Add("class", "");
                columnSortEquipmentType.Attributes.Add("class", "");
                columnSortLocation.Attributes.Add("class", "");
                columnSortAccessoryType.Attributes.Add("class", "");
                columnSortEMVID.Attributes.Add("class", "");

                LinkButton columnSort = null;
                if (ViewState["SortBy"] != null)
                {
                    switch (ViewState["SortBy"].ToString().ToLower())
                    {
                        case "itemname":
                            columnSort = (LinkButton)lvInventory.FindControl("lnkSortEquipmentName");
                            break;
                        case "makeofitem":
                            columnSort = (LinkButton)lvInventory.FindControl("lnkSortMakeOfItem");
                            break;
                        case "modelofitem":
                            columnSort = (LinkButton)lvInventory.FindControl("lnkSortModelOfItem");
                            break;
                        case "equipmenttype":
                            columnSort = (LinkButton)lvInventory.FindControl("lnkSortEquipmentType");
                            break;
                        case "location":
                            columnSort = (LinkButton)lvInventory.FindControl("lnkSortLocation");
                            break;
                        case "accessorytype":
                            columnSort = (LinkButton)lvInventory.FindControl("lnkSortAccessoryType");
                            break;
                        case "emvid":
                            columnSort = (LinkButton)lvInventory.FindControl("lnkSortEMVID");
                            break;
                    }
                }
                // A SortBy value outside the seven keys leaves every column unmarked.
                if (columnSort != null)
                {
                    if (ViewState["AscDesc"].ToString().ToLower() == "asc")
                    {
                        columnSort.Attributes.Add("class", "ascending");
                    }
                    else
                    {
                        columnSort.Attributes.Add("class", "descending");
                    }
                }
            }
        }
        private void BindLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            List<Location> locations = new List<Location>();
            // Super admins get every location. Other users get their accessible rental locations,
            // with their parent locations appended after them.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                locations = locationEntity.GetAllLocation();
            }
            else
            {
                locations = locationEntity.GetAllAccessibleRentalLocationByUserID(Authentication.GetLoggedUserID());
                List<Location> parentLocations = locationEntity.GetParentLocationByUserID(Authentication.GetLoggedUserID());
                if (parentLocations != null)
                {
                    foreach (Location loc in parentLocations)
                    {
                        locations.Add(loc);
                    }
                }
            }
            if (locations != null && locations.Count > 0)
            {
                ddlLocation.DataSource = locations;
                ddlLocation.DataTextField = "LocationName";
                ddlLocation.DataValueField = "ID";
                ddlLocation.DataBind();
            }
            // The "All Location" item with value "0" is always inserted at the top, even when no
            // locations were bound, and it is the default selection.
            ddlLocation.Items.Insert(0, new ListItem("All Location", "0"));
        }
        private string GetAllLocationIds()
        {
            string strLocationIds = string.Empty;
            // An empty value or "0" means all locations.
            if (!string.IsNullOrEmpty(ddlLocation.SelectedValue) && ddlLocation.SelectedValue != "0")
            {
                return ddlLocation.SelectedValue;
            }
            // The loop walks every item, including the "0" entry. For example, items 0, 5 and 7
            // give "0, 5, 7".
            foreach (ListItem li in ddlLocation.Items)
            {
                if (string.IsNullOrEmpty(strLocationIds))
                {
                    strLocationIds = li.Value;
                }
                else
                {
                    strLocationIds = strLocationIds + ", " + li.Value;
                }
            }
            return strLocationIds;
        }
        private void ExportInventoryNoteInPDF(string fileName, string inventoryItemName, int inventoryID)
        {
            string mimeType = string.Empty;
            string encoding = string.Empty;
            string extension = string.Empty;
            string[] streamIDs;
            Warning[] warnings;
            byte[] renderBytes = null;

            // The report is rendered locally from the RDLC file, with the note records for this
            // inventory ID bound to the dataset name the report expects.
            try
            {
                ReportViewer reportViewerOdometer = new ReportViewer
                {
                    ProcessingMode = ProcessingMode.Local,
                    LocalReport =
                    {
                        ReportPath = "Report/InventoryMaintatanceRecord.rdlc"
                    }
                };

                List<InventoryNoteRecord> datarcd = new InventoryNoteEntity().GetInventoryNoteRecordByInventoryID(inventoryID);
                ReportDataSource rdsInventoryNote = new ReportDataSource();
                rdsInventoryNote.Name = "InventoryNoteRecordDataSet";
                rdsInventoryNote.Value = datarcd;
                List<ReportParameter> reportParameterList = new List<ReportParameter>();
                reportParameterList.Add(new ReportParameter("InventoryItemName", inventoryItemName, false));
                reportParameterList.Add(new ReportParameter("LANVOLIOTitle", CommonLogic.GetConfigValue("LANVOLIOTitle"), true));

                reportViewerOdometer.LocalReport.DataSources.Clear();
                reportViewerOdometer.LocalReport.DataSources.Add(rdsInventoryNote);
                reportViewerOdometer.LocalReport.SetParameters(reportParameterList);
                renderBytes = reportViewerOdometer.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streamIDs, out warnings);
            }
            catch (Exception ex)
            {
                // On failure, renderBytes stays null, so no download is sent and the page shows
                // the error instead.
                CommonHelper.ShowMessage(MessageType.Error, "Error at Generate Inventory Note pdf : " + ex.Message, divMsg, lblMsg);
            }

            if (renderBytes != null && renderBytes.Length > 0)
            {
                Response.ClearContent();
                // The file is sent as an attachment using the MIME type and extension reported by
                // Render.
                Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + extension);
                Response.AddHeader("Content-Length", renderBytes.Length.ToString());
                Response.ContentType = mimeType;
                Response.BinaryWrite(renderBytes);
                // Response.End stops the rest of the page from being processed after the PDF bytes
                // are written.
                Response.End();
            }
        }
        /// <summary>
        /// This pre-fills the search box from the "searchtext" query value; an empty or missing
        /// value leaves the box as it is.
        /// </summary>
        private void SetEncodedQueryStringData()
        {
            string searchText = CommonLogic.QueryString("searchtext");
            if (!string.IsNullOrEmpty(searchText))
            {
                txtSearchText.Text = searchText;
            }
        }
        /// <summary>
        /// With an empty search this returns an empty string and leaves the session alone.
        /// Otherwise it URL-encodes the return URL and also stores its unencoded form in session as
        /// "LastSearchURL".
        /// </summary>
        private string GetEncodedQueryStringData()
        {
            string encodedQueryStringData = string.Empty;
            if (!string.IsNullOrEmpty(Convert.ToString(txtSearchText.Text)))
            {
                string unencodedReturnUrl = "ListInventory.aspx?searchtext=" + Convert.ToString(txtSearchText.Text);
                encodedQueryStringData = "&returnURL=" + HttpUtility.UrlEncode(unencodedReturnUrl);
                CommonLogic.SetSessionValue("LastSearchURL", unencodedReturnUrl);
            }
            return encodedQueryStringData;
        }
    }
}
