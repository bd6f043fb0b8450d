/*
 * Builds, edits and saves a per-device maintenance log page in ASP.NET Web Forms. The log is a
 * grid with one row per inventory item and one cell per form column, plus inventory list boxes,
 * sign-off fields and a printable HTML snapshot. Page_Load works out which form to load from the
 * query string (MFid, IsDefaultTemplate, parentLocationId and deviceTypeId, or dtID). It caches
 * that form and its column list in Session, under a key built from the same query values, and then
 * calls GenerateMaintenanceTable to write the grid as one HTML string. btnRegenerateHtml_Click
 * redraws the grid from the JSON the browser keeps in dynamData. SaveHold writes that JSON back as
 * column data, adding the GetPDFContentinHTML snapshot, inventory updates and an email for Work
 * saves. Each handler rebuilds the Session key from the query string on its own, so the key
 * formats have to stay identical across all of them.
 */
namespace LANVOLIO.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using log4net;
    using Newtonsoft.Json;

    /// <summary>
    /// Maintenance Add Edit : Partial Class
    /// </summary>
    public partial class MaintenanceAddEdit : Page
    {
        /// <summary>The logger
        /// </summary>
        public static readonly ILog Logger = log4net.LogManager.GetLogger(System.Environment.MachineName);

        /// <summary>
        /// Method : Page Load
        /// Description : This Mehotod is useful to Load Page
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event object</param>
        protected void Page_Load(object sender, EventArgs e) //// Page Load Method
        {
            // Runs on every request, postbacks included. Session["FirstMaintenanceFormId"] is
            // therefore set before any fallback or session key below reads it, and before the
            // button handlers read it during the same postback.
            LANVOLIO.BAL.MaintenanceFormEntity objMaintenanceFormEntity = new LANVOLIO.BAL.MaintenanceFormEntity();
            Session["FirstMaintenanceFormId"] = objMaintenanceFormEntity.GetFirstMaintenanceForm().MaintenanceFormId;

            // Convert.ToInt32 on a missing query value (null) returns 0, so an absent MFid reads
            // as a new log. A non-numeric value throws FormatException, and Page_Load has no catch
            // around it.
            int MFId = Convert.ToInt32(Request.QueryString["MFid"]);
            long ParentLocationId = 0;
            long DeviceTypeId = 0;
            // IsDefaultTemplate picks the source of the ids. A value of 0 means a location log
            // that uses parentLocationId and deviceTypeId. A value of 1 means a template keyed
            // only by dtID, with ParentLocationId left at 0. Any other value leaves both ids at 0,
            // which later selects the plain MFid session key.
            int IsDefaultTemplate = Convert.ToInt32(Request.QueryString["IsDefaultTemplate"]);

            if (IsDefaultTemplate == 0)
            {
                // The ids are parsed as Int32 and then widened to long, so a query value beyond
                // the Int32 range throws OverflowException even though the locals are long.
                ParentLocationId = Convert.ToInt32(Request.QueryString["parentLocationId"]);
                DeviceTypeId = Convert.ToInt32(Request.QueryString["deviceTypeId"]);
            }
            else if (IsDefaultTemplate == 1)
            {
                DeviceTypeId = Convert.ToInt32(Request.QueryString["dtID"]);
            }

            // State is built only on the first GET. Postbacks reuse the Session entries written
            // inside this block, and each button handler reads them back through the same key
            // rules.
            if (!Page.IsPostBack)
            {
                LANVOLIO.BAL.LocationEntity objLocationEntity = new LANVOLIO.BAL.LocationEntity();
                LANVOLIO.BAL.DeviceTypeEntity objDeviceTypeEntity = new LANVOLIO.BAL.DeviceTypeEntity();

                //// LOCAL VARIABLE
                List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumn;
                LANVOLIO.DAL.MaintenanceForm objMaintenanceForm;

                // Whenever a device type is known, the MFid read from the query string is replaced
                // by the id of the latest template for that device type. If no template is found
                // (null, or an id of 0), the first maintenance form is used instead. The override
                // applies to location logs as well as templates, whenever DeviceTypeId is above 0.
                if (DeviceTypeId > 0)
                {
                    LANVOLIO.BAL.MaintenanceFormEntity maintenanceFormEntity = new LANVOLIO.BAL.MaintenanceFormEntity();
                    LANVOLIO.DAL.MaintenanceForm lastMaintenanceForm = new LANVOLIO.DAL.MaintenanceForm();
                    lastMaintenanceForm = maintenanceFormEntity.GetLastMaintenanceTemplateUsingId(DeviceTypeId);
                    if (lastMaintenanceForm != null && lastMaintenanceForm.MaintenanceFormId > 0)
                    {
                        MFId = lastMaintenanceForm.MaintenanceFormId;
                    }
                    else
                    {
                        MFId = Convert.ToInt32(Session["FirstMaintenanceFormId"]);
                    }
                }

                // MFId 0 at this point means neither the query string nor a device type gave a
                // form, so the first maintenance form is loaded as the starting layout.
                // GenerateMaintenanceTable and its callers read the loaded form back from
                // Session["MaintenanceForm"].
                Session["MaintenanceForm"] = new LANVOLIO.BAL.MaintenanceFormEntity().GetMaintenanceFormUsingId(MFId == 0 ? Convert.ToInt32(Session["FirstMaintenanceFormId"]) : MFId);

                lstMaintenanceFormColumn = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                objMaintenanceForm = Session["MaintenanceForm"] as LANVOLIO.DAL.MaintenanceForm;

                // Template editing. The heading uses the requested dtID when the first form is the
                // base, and otherwise uses the loaded template's own device type. Location and
                // device type are then set to 0 on the form read from Session.
                // GenerateMaintenanceTable finds no ids in a template's query string, falls back
                // to these fields, and so asks for inventory and the device type with 0 for both.
                if (IsDefaultTemplate == 1)
                {
                    if (MFId == Convert.ToInt32(Session["FirstMaintenanceFormId"]))
                    {
                        this.DeviceName.InnerText = objDeviceTypeEntity.GetDeviceTypeByID(DeviceTypeId).DeviceTypeName + " Maintenance Log";
                    }
                    else
                    {
                        this.DeviceName.InnerText = objDeviceTypeEntity.GetDeviceTypeByID(objMaintenanceForm.DeviceTypeId).DeviceTypeName + " Maintenance Log";
                    }

                    objMaintenanceForm.ParentLocationId = 0;
                    objMaintenanceForm.DeviceTypeId = 0;

                    // A template gets no comment box, no acknowledgement name and no hold action.
                    // SaveHold also forces Status 0 for every template save, whichever button was
                    // pressed.
                    this.MaintenanceComment.Disabled = true;
                    this.ackByPrintName.Enabled = false;
                    btnValidationHold.Visible = false;
                }

                // The column list is copied with ToList and cached under one of three keys.
                // Templates use "lstMaintenanceFormColumn_{first}_{dtID}". A location log with
                // both ids uses "lstMaintenanceFormColumn_{first}_{location}_{device}". Everything
                // else uses "lstMaintenanceFormColumn_{MFId}". Example: first form 3, location 12
                // and device 5 give "lstMaintenanceFormColumn_3_12_5". A form with no columns
                // caches nothing, and later readers get null from their as-casts.
                if (objMaintenanceForm.MaintenanceFormColumns != null && objMaintenanceForm.MaintenanceFormColumns.Count > 0)
                {
                    lstMaintenanceFormColumn = objMaintenanceForm.MaintenanceFormColumns.ToList();
                    if (IsDefaultTemplate == 1 && Convert.ToInt32(Request.QueryString["dtID"]) > 0)
                    {
                        Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["dtID"]).ToString()] = lstMaintenanceFormColumn;
                    }
                    else if (IsDefaultTemplate == 0 && Convert.ToInt32(Request.QueryString["parentLocationId"]) > 0 && Convert.ToInt32(Request.QueryString["deviceTypeId"]) > 0)
                    {
                        Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["parentLocationId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["deviceTypeId"]).ToString()] = lstMaintenanceFormColumn;
                    }
                    else
                    {
                        Session["lstMaintenanceFormColumn_" + MFId.ToString()] = lstMaintenanceFormColumn;
                    }
                }

                // Stored after any override above, so Session["MFId"] can differ from the MFid in
                // the query string. GenerateMaintenanceTable and the handlers read the query
                // value, not this one.
                Session["MFId"] = MFId;
                // Must run after the Session writes above, because the table builder reads the
                // form and the column list back from Session rather than taking them as arguments.
                this.GenerateMaintenanceTable();
            }
        }

        /// <summary>
        /// Method : Generate Maintenance Table
        /// Description : This Mehotod is useful to generate DataTable
        /// </summary>
        public void GenerateMaintenanceTable() //// Generate Maintenance Table Method
        {
            // Writes the whole grid into dynamicHtmlTable as one HTML string. The header has Type
            // 2 columns by Sequence, a Check All cell, then Type 1 columns. The body has one row
            // per active inventory item. For a new log (query MFid 0), cell states come from the
            // latest column data and the previous log's Missing flags. For an existing log, the
            // form's own saved columns and data are reloaded from the database. The method also
            // fills both inventory list boxes, the headings and the sign-off fields. Any exception
            // is logged, and whatever markup was built up to that point stays in place.
            try
            {
                // MFid is read again from the query string, not from Session["MFId"], so the
                // device-type override Page_Load applies to MFId does not carry over into this
                // method.
                int MFId = Convert.ToInt32(Request.QueryString["MFid"]);
                int IsDefaultTemplate = Convert.ToInt32(Request.QueryString["IsDefaultTemplate"]);

                // Response.Redirect with endResponse false only sets up the redirect. It neither
                // ends the request nor leaves this method, so the code below still runs.
                if (this.Session["MaintenanceForm"] == null)
                {
                    Response.Redirect("login.aspx", false);
                }

                LANVOLIO.BAL.MaintenanceFormEntity objMaintenanceFormEntity = new LANVOLIO.BAL.MaintenanceFormEntity();

                LANVOLIO.DAL.MaintenanceForm objMaintenanceForm = new LANVOLIO.DAL.MaintenanceForm();
                objMaintenanceForm = (LANVOLIO.DAL.MaintenanceForm)this.Session["MaintenanceForm"];

                //// GET ALL MAINTENANCE FORM COLUMN BASED ON FORM ID                
                List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumn = new List<LANVOLIO.DAL.MaintenanceFormColumn>();

                // Reads the column list with the same three-way key rule Page_Load used when
                // writing it. If the key built here differs from the one written there, the
                // as-cast yields null.
                if (IsDefaultTemplate == 1 && Convert.ToInt32(Request.QueryString["dtID"]) > 0)
                {
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["dtID"]).ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }
                else if (IsDefaultTemplate == 0 && Convert.ToInt32(Request.QueryString["parentLocationId"]) > 0 && Convert.ToInt32(Request.QueryString["deviceTypeId"]) > 0)
                {
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["parentLocationId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["deviceTypeId"]).ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }
                else
                {
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + MFId.ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }

                //// GET ALL MAINTENANCE FORM COLUMN DATA BASED ON FORM ID
                List<LANVOLIO.DAL.MaintenanceFormColumnData> lstMaintenanceFormColumnData = new List<LANVOLIO.DAL.MaintenanceFormColumnData>();

                LANVOLIO.DAL.MaintenanceForm lastMaintenanceForm;
                // Column data is loaded only when the form has columns. For a new location log
                // (MFid 0, not a template), the source is the latest form that
                // GetLastMaintenanceDeviceTypeIDWithStatus returns for the device type, falling
                // back to the cached form when there is none. Every other case uses the cached
                // form's own id.
                if (objMaintenanceForm.MaintenanceFormColumns != null && objMaintenanceForm.MaintenanceFormColumns.Count > 0)
                {
                    if (MFId == 0 && IsDefaultTemplate == 0)
                    {
                        lastMaintenanceForm = new LANVOLIO.DAL.MaintenanceForm();
                        // This lookup receives only deviceTypeId, with no location. Rows for
                        // devices outside this page's inventory are never used, because cells
                        // below are matched by device id.
                        lastMaintenanceForm = new LANVOLIO.BAL.MaintenanceFormEntity().GetLastMaintenanceDeviceTypeIDWithStatus(Convert.ToInt32(Request.QueryString["deviceTypeId"]));
                        if (lastMaintenanceForm != null)
                        {
                            MFId = lastMaintenanceForm.MaintenanceFormId;
                        }
                        else
                        {
                            MFId = objMaintenanceForm.MaintenanceFormId;
                        }
                    }
                    else
                    {
                        MFId = objMaintenanceForm.MaintenanceFormId;
                    }

                    lstMaintenanceFormColumnData = new LANVOLIO.BAL.MaintenanceFormColumnDataEntity().GetMaintenanceFormColumnDataUsingFormId(MFId);

                    // IsDiscard clears the loaded values in memory only. "Comments" cells become
                    // empty and every other cell becomes "0", so the new-log branch below, which
                    // ticks only on "2", renders every box unchecked. The flag is reset to false
                    // at the end of a run that completes without an exception.
                    if (Convert.ToBoolean(this.Session["IsDiscard"]) == true)
                    {
                        lstMaintenanceFormColumnData.Where(w => w.MaintenanceFormColumn.Name == "Comments").ToList().ForEach(s => s.Value = "");
                        lstMaintenanceFormColumnData.Where(w => w.MaintenanceFormColumn.Name != "Comments").ToList().ForEach(s => s.Value = "0");
                    }

                    // Within this class, only btnCancel_Click touches this entry afterwards, and
                    // it sets it to null.
                    this.Session["lstMaintenanceFormColumnData"] = lstMaintenanceFormColumnData;
                }

                long ParentLocationId = Convert.ToInt32(Request.QueryString["parentLocationId"]);
                long DeviceTypeId = Convert.ToInt32(Request.QueryString["deviceTypeId"]);
                List<LANVOLIO.DAL.MaintenanceFormColumnData> lstMaintenanceFormColumnDataForComment = new List<LANVOLIO.DAL.MaintenanceFormColumnData>();

                // With no location or device type in the query string (templates, or forms opened
                // by MFid alone), the form's stored ids are used. With ids present, the latest
                // form for that device type and location supplies the previous data that is
                // carried forward. The form id falls back to 0 when no such form exists.
                if (ParentLocationId == 0 && DeviceTypeId == 0)
                {
                    ParentLocationId = objMaintenanceForm.ParentLocationId;
                    DeviceTypeId = objMaintenanceForm.DeviceTypeId;
                }
                else
                {
                    long lastMaintenanceFormId = new LANVOLIO.BAL.MaintenanceFormEntity().GetLastMaintenanceFormUsingId(DeviceTypeId, ParentLocationId) == null ? 0 : new LANVOLIO.BAL.MaintenanceFormEntity().GetLastMaintenanceFormUsingId(DeviceTypeId, ParentLocationId).MaintenanceFormId;
                    lstMaintenanceFormColumnDataForComment = new LANVOLIO.BAL.MaintenanceFormColumnDataEntity().GetMaintenanceFormColumnDataUsingFormId(lastMaintenanceFormId);
                    // Only Type 1 column data is kept. The new-log branch looks in it for the
                    // "missing" flag and the "comments" text for each device.
                    lstMaintenanceFormColumnDataForComment = lstMaintenanceFormColumnDataForComment.Where(x => x.MaintenanceFormColumn.Type == 1).ToList();
                }

                // Defaults for a new log are today's date in MM/dd/yyyy and the signed-in user's
                // full name. For an existing form they are overwritten inside the row loop, and
                // only when at least one inventory row exists.
                this.ackByPrintDate.Text = Convert.ToString(DateTime.Now.Date.ToString("MM/dd/yyyy"));
                this.mmsPrintName.Text = Utility.SessionHelper.LoggedUserFirstName + " " + Utility.SessionHelper.LoggedUserLastName;
                this.mmsPrintDate.Text = Convert.ToString(DateTime.Now.Date.ToString("MM/dd/yyyy"));

                LANVOLIO.BAL.InventoryEntity objInventoryEntity;
                objInventoryEntity = new LANVOLIO.BAL.InventoryEntity();

                List<LANVOLIO.DAL.Inventory> lstInventory = new List<LANVOLIO.DAL.Inventory>();
                List<LANVOLIO.DAL.Inventory> lstInActiveInventory = new List<LANVOLIO.DAL.Inventory>();
                // Active inventory for the location and device pair fills the removed list, and
                // inactive inventory fills the returned list. In both lists the value is
                // SerialNumber and the text is EMVID. SaveHold later looks items up by that serial
                // number.
                lstInventory = objInventoryEntity.GetInventoryByDeviceAndLocationId(ParentLocationId, DeviceTypeId);
                lstRemovedFromInventory.DataSource = lstInventory;
                lstRemovedFromInventory.DataValueField = "SerialNumber";
                lstRemovedFromInventory.DataTextField = "EMVID";
                lstRemovedFromInventory.DataBind();
                if (lstInventory.Count == 0)
                {
                    // The list is hidden with CSS display:none rather than Visible=false, so the
                    // control still renders and keeps its place on the page.
                    lstRemovedFromInventory.Style.Add("display", "none");
                }

                lstInActiveInventory = objInventoryEntity.GetInActiveInventoryByDeviceAndLocationId(ParentLocationId, DeviceTypeId);
                lstReturnedToInventory.DataSource = lstInActiveInventory;
                lstReturnedToInventory.DataValueField = "SerialNumber";
                lstReturnedToInventory.DataTextField = "EMVID";
                lstReturnedToInventory.DataBind();

                if (lstInActiveInventory.Count == 0)
                {
                    lstReturnedToInventory.Style.Add("display", "none");
                }

                // The property name is looked up only when there is active inventory; otherwise
                // propertyName keeps its current text. ParentLocationId is narrowed to Int32 for
                // the lookup.
                if (lstInventory != null && lstInventory.Count > 0)
                {
                    LANVOLIO.BAL.LocationEntity locationEntity = new LANVOLIO.BAL.LocationEntity();
                    this.propertyName.Text = locationEntity.GetByLocationID(Convert.ToInt32(ParentLocationId)).LocationName;
                }

                LANVOLIO.BAL.DeviceTypeEntity objDeviceTypeEntity = new LANVOLIO.BAL.DeviceTypeEntity();
                LANVOLIO.DAL.DeviceType objDeviceType = new LANVOLIO.DAL.DeviceType();
                // DeviceTypeId may be the form's own value taken above. When GetDeviceTypeByID
                // returns null, the heading and form name below are not set.
                objDeviceType = objDeviceTypeEntity.GetDeviceTypeByID(DeviceTypeId);

                int intMFId = Convert.ToInt32(Request.QueryString["MFid"]);

                if (objDeviceType != null)
                {
                    // The number for a new log is the last word of the previous form's Name plus
                    // 1. Example: a previous name of "Unit 7" splits into "Unit" and "7", giving
                    // 8, so the heading becomes "<short name> 8". With no previous form the number
                    // is 1. A last word that is not numeric throws FormatException, which skips
                    // the rest of the method and lands in the catch.
                    long lastMaintenanceFormCount = 0;
                    lastMaintenanceForm = new LANVOLIO.DAL.MaintenanceForm();
                    lastMaintenanceForm = objMaintenanceFormEntity.GetLastMaintenanceFormWith(DeviceTypeId, ParentLocationId);
                    if (lastMaintenanceForm != null)
                    {
                        lastMaintenanceFormCount = Convert.ToInt64(lastMaintenanceForm.Name.Split(' ').Last()) + 1;
                    }
                    else
                    {
                        lastMaintenanceFormCount = 1;
                    }

                    this.DeviceName.InnerHtml = objDeviceType.DeviceTypeName + " Maintenance Log";
                    // An existing form (query MFid not 0) shows its stored Name and ignores the
                    // computed number.
                    this.FormName.InnerHtml = intMFId == 0 ? objDeviceType.DeviceTypeShortName + " " + lastMaintenanceFormCount : objMaintenanceFormEntity.GetMaintenanceFormUsingId(Convert.ToInt64(intMFId)).Name;
                }

                // Collects the serial numbers of devices on "Issued" orders for this device type
                // and location, which pre-tick the "active rental(reconcilled)" cell for a new
                // log. strOrderSerialNumber stays null when there are no issued rows or no order
                // details.
                var realTimeAvailableInventoryDetail = objInventoryEntity.RealTimeAvailableInventoryDetail("", "ASC", Convert.ToInt32(DeviceTypeId), Convert.ToInt32(ParentLocationId), "", DateTime.Now, DateTime.Now, "Issued").ToList();
                string strOrderID = string.Empty;
                long[] OrderID = null;
                string[] strOrderSerialNumber = null;
                if (realTimeAvailableInventoryDetail != null && realTimeAvailableInventoryDetail.Count > 0)
                {
                    // Distinct order ids are joined with commas, then split and parsed back to
                    // long. Example: order ids 4, 4 and 9 give "4,9", then [4, 9].
                    OrderID = string.Join(",", realTimeAvailableInventoryDetail.Select(x => x.OrderID).Distinct()).Split(',').Select(x => long.Parse(x)).ToArray();
                    List<LANVOLIO.DAL.EquipmentOrderDetail> objEqOrderDetail = new LANVOLIO.BAL.EquipmentOrderDetailEntity().GetAllEquipmentOrderDetailForMaintenance(OrderID);
                    if (objEqOrderDetail != null && objEqOrderDetail.Count > 0)
                    {
                        // Device inventory ids take the same join, split and parse route, this
                        // time to int. All inventory is then filtered to those ids, and their
                        // distinct serial numbers become a string array.
                        string strDeviceInventoryIDs = string.Join(",", objEqOrderDetail.Select(x => x.DeviceInventoryID).Distinct());
                        int[] intDeviceInventoryIDs = strDeviceInventoryIDs.Split(',').Select(x => int.Parse(x)).ToArray();
                        List<LANVOLIO.DAL.Inventory> lstInventory1 = new List<LANVOLIO.DAL.Inventory>();
                        lstInventory1 = objInventoryEntity.GetAllInventory().Where(x => intDeviceInventoryIDs.Contains(x.ID)).ToList();
                        strOrderSerialNumber = string.Join(",", lstInventory1.Select(x => x.SerialNumber).Distinct()).Split(',');
                    }
                }

                // The "log-table" and "table-responsive" wrappers and the "columnData" and
                // "tblHeader" ids are repeated the same way in btnRegenerateHtml_Click and
                // GetPDFContentinHTML. The first header spans two columns because each row starts
                // with a position cell and an EMVID cell.
                this.dynamicHtmlTable.InnerHtml = "<div class='log-table'>";
                this.dynamicHtmlTable.InnerHtml += "<div class='table-responsive'>";
                this.dynamicHtmlTable.InnerHtml += "<table class='table-bordered' id='columnData'>";
                this.dynamicHtmlTable.InnerHtml += "<thead>";
                this.dynamicHtmlTable.InnerHtml += "<tr id='tblHeader'>";
                this.dynamicHtmlTable.InnerHtml += "<th colspan='2'><span class='horozontalonly'>ID#</span></th>";

                //// firstly generate all the check box then generate text box
                if (objMaintenanceForm != null && objMaintenanceForm.MaintenanceFormColumns != null)
                {
                    //// Add Comment and Check
                    List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyCheckBox = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                    // Header order must match the cell order in every row: Type 2 columns by
                    // Sequence, then one Check All header when at least one Type 2 column exists,
                    // then Type 1 columns by Sequence. A "comments" column (in any letter case)
                    // gets the horozontalonly span class.
                    lstMaintenanceFormColumnOnlyCheckBox = lstMaintenanceFormColumn.Where(x => x.Type == 2).OrderBy(x => x.Sequence).ToList();

                    foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumnOnlyCheckBox)
                    {
                        this.dynamicHtmlTable.InnerHtml += "<th><span>" + data.Name + "</span></th>";
                    }

                    if (lstMaintenanceFormColumnOnlyCheckBox.Count > 0)
                    {
                        this.dynamicHtmlTable.InnerHtml += "<th><span>Check All</span></th>";
                    }
                }

                if (objMaintenanceForm != null && objMaintenanceForm.MaintenanceFormColumns != null)
                {
                    //// Add Comment and Check
                    List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyText = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                    foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumn.Where(x => x.Type == 1).OrderBy(x => x.Sequence).ToList())
                    {
                        if (data.Name.ToLower() == "comments")
                        {
                            this.dynamicHtmlTable.InnerHtml += "<th><span class='horozontalonly'>" + data.Name + "</span></th>";
                        }
                        else
                        {
                            this.dynamicHtmlTable.InnerHtml += "<th><span>" + data.Name + "</span></th>";
                        }
                    }
                }

                this.dynamicHtmlTable.InnerHtml += "</tr>";
                this.dynamicHtmlTable.InnerHtml += "</thead>";
                this.dynamicHtmlTable.InnerHtml += "<tbody>";

                // openingInventory shows the active item count. Each row starts with its 1-based
                // position from IndexOf and the EMVID. The same position is appended to element
                // ids, so the Missing cell in the third row gets id "Missing3".
                if (lstInventory != null && lstInventory.Count > 0)
                {
                    this.openingInventory.InnerText = Convert.ToString(lstInventory.Count);

                    foreach (LANVOLIO.DAL.Inventory obj in lstInventory)
                    {
                        this.dynamicHtmlTable.InnerHtml += "<tr><td>" + (lstInventory.IndexOf(obj) + 1) + "</td><td>" + obj.EMVID + "</td>";
                        // A new log (query MFid 0) takes its cell states from the latest data and
                        // the previous log. Any other MFid reloads that form's own columns and
                        // data from the database for each row.
                        if (intMFId == 0)
                        {
                            //// Add Comment and Check
                            if (objMaintenanceForm != null && objMaintenanceForm.MaintenanceFormColumns != null)
                            {
                                List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnCheckBox = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                                lstMaintenanceFormColumnCheckBox = lstMaintenanceFormColumn.Where(x => x.Type == 2).OrderBy(x => x.Sequence).ToList();
                                int Check = 0;
                                foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumnCheckBox)
                                {
                                    // A Type 2 cell starts checked with the "deshin" class only
                                    // when the loaded data for that column name and device holds
                                    // "2". Any other value, or no data, renders unchecked. Check
                                    // counts the "2" cells for this row's Check All.
                                    List<LANVOLIO.DAL.MaintenanceFormColumnData> tempMCD = lstMaintenanceFormColumnData.Where(x => x.MaintenanceFormColumn.Name == data.Name && x.DeviceId == obj.ID).ToList();

                                    if (tempMCD != null && tempMCD.Count > 0 && tempMCD[0].Value == "2")
                                    {
                                        Check++;
                                        this.dynamicHtmlTable.InnerHtml += "<td><input checked = 'true'  class = 'deshin' data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                    }
                                    else
                                    {
                                        this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                    }
                                }

                                // Check All is checked with "deshin" only when every Type 2 cell
                                // in the row held "2". Example: 3 columns with 3 matches checks
                                // it; 2 of 3 leaves it unchecked.
                                if (lstMaintenanceFormColumnCheckBox.Count > 0)
                                {
                                    if (Check == lstMaintenanceFormColumnCheckBox.Count)
                                    {
                                        this.dynamicHtmlTable.InnerHtml += "<td><input checked = 'true'  class = 'deshin' data-columnid=0 data-id=0 type=checkbox class='chkall' id='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'/><label for='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                    }
                                    else
                                    {
                                        this.dynamicHtmlTable.InnerHtml += "<td><input data-columnid=0 data-id=0 type=checkbox class='chkall' id='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'/><label for='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                    }
                                }
                            }

                            // Carries the previous log forward for each device. tempMCDComments is
                            // set when the device's last "missing" value was "1". Only in that
                            // case is the Missing box pre-ticked and the last Comments text copied
                            // in. Column names are compared in lower case.
                            if (objMaintenanceForm != null && objMaintenanceForm.MaintenanceFormColumns != null)
                            {
                                //// added for last maintenance form comments in maintenace log
                                LANVOLIO.DAL.MaintenanceFormColumnData tempMCDComments = lstMaintenanceFormColumnDataForComment.Where(x => x.DeviceId == obj.ID && x.MaintenanceFormColumn.Name.ToLower() == "missing" && x.Value == "1").FirstOrDefault();

                                //// Add Comment and Check
                                List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyText = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                                foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumn.Where(x => x.Type == 1).OrderBy(x => x.Sequence).ToList())
                                {
                                    if (data.Name.ToLower() == "missing")
                                    {
                                        if (tempMCDComments != null)
                                        {
                                            this.dynamicHtmlTable.InnerHtml += "<td><input checked = 'true'  data -sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                        }
                                        else
                                        {
                                            this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                        }
                                    }
                                    else if (data.Name.ToLower() == "comments")
                                    {
                                        if (tempMCDComments != null)
                                        {
                                            LANVOLIO.DAL.MaintenanceFormColumnData tempMCD = lstMaintenanceFormColumnDataForComment.Where(x => x.DeviceId == obj.ID && x.MaintenanceFormColumn.Name.ToLower() == "comments").FirstOrDefault();

                                            // HttpUtility.HtmlEncode encodes quotes as well as
                                            // angle brackets, so a comment containing an
                                            // apostrophe cannot end the single-quoted value
                                            // attribute early.
                                            this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=text class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "' value = '" + HttpUtility.HtmlEncode(tempMCD.Value) + "'/></td>";
                                        }
                                        else
                                        {
                                            this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=text class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/></td>";
                                        }
                                    }
                                    else if (data.Name.ToLower() == "active rental(reconcilled)")
                                    {
                                        // The active rental cell is pre-ticked when this row's
                                        // serial number is among the issued-order serial numbers
                                        // gathered above. With none gathered, it renders
                                        // unchecked.
                                        if (strOrderSerialNumber != null && strOrderSerialNumber.Length > 0)
                                        {
                                            if (strOrderSerialNumber.Contains(obj.SerialNumber))
                                            {
                                                this.dynamicHtmlTable.InnerHtml += "<td><input checked='true' data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                            }
                                            else
                                            {
                                                this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                            }
                                        }
                                        else
                                        {
                                            this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                        }
                                    }
                                    else
                                    {
                                        // Any other Type 1 column renders as a plain unchecked
                                        // checkbox for a new log.
                                        this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Runs only when column data was loaded above. Otherwise the row holds
                            // just its position and EMVID, and its cell count no longer matches
                            // the header. On each row, the column definitions and data are fetched
                            // again by the query MFid and replace the lists used so far.
                            if (lstMaintenanceFormColumnData != null && lstMaintenanceFormColumnData.Count > 0)
                            {
                                LANVOLIO.BAL.MaintenanceFormColumnEntity maintenanceFormColumnEntity = new LANVOLIO.BAL.MaintenanceFormColumnEntity();
                                LANVOLIO.BAL.MaintenanceFormColumnDataEntity maintenanceFormColumnDataEntity = new LANVOLIO.BAL.MaintenanceFormColumnDataEntity();
                                lstMaintenanceFormColumn = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                                lstMaintenanceFormColumn = maintenanceFormColumnEntity.GetMaintenanceFormColumnUsingFormId(intMFId);

                                lstMaintenanceFormColumnData = new List<LANVOLIO.DAL.MaintenanceFormColumnData>();
                                lstMaintenanceFormColumnData = maintenanceFormColumnDataEntity.GetMaintenanceFormColumnDataUsingFormId(intMFId).ToList();

                                List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyCheckBox = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                                lstMaintenanceFormColumnOnlyCheckBox = lstMaintenanceFormColumn.Where(x => x.Type == 2).OrderBy(x => x.Sequence).ToList();

                                List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyText = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                                lstMaintenanceFormColumnOnlyText = lstMaintenanceFormColumn.Where(x => x.Type == 1).OrderBy(x => x.Sequence).ToList();

                                if (lstMaintenanceFormColumnOnlyCheckBox != null && lstMaintenanceFormColumnOnlyCheckBox.Count > 0)
                                {
                                    string strChecked = "";
                                    string strDisableDeshin = "";
                                    int OnlyCheckcount = 0;
                                    int OnlyIntagreDesheckcount = 0;
                                    int OnlyUnCheckcount = 0;
                                    foreach (LANVOLIO.DAL.MaintenanceFormColumn ColumnList in lstMaintenanceFormColumnOnlyCheckBox)
                                    {
                                        // Saved data is matched by column id and device id. A
                                        // value of "1" renders checked, "2" renders checked with
                                        // the "deshin" class, and anything else renders unchecked.
                                        // The three counters are reset for each row and decide the
                                        // Check All cell. A column with no saved data for the
                                        // device renders unchecked and is not counted.
                                        List<LANVOLIO.DAL.MaintenanceFormColumnData> tempMCD = lstMaintenanceFormColumnData.Where(x => x.MaintenanceFormColumnId == ColumnList.MaintenanceFormColumnId && x.DeviceId == obj.ID).OrderBy(x => x.DeviceId).ToList();
                                        if (tempMCD.Count != 0)
                                        {
                                            foreach (LANVOLIO.DAL.MaintenanceFormColumnData tempMCDInner in tempMCD)
                                            {
                                                strChecked = "";
                                                strDisableDeshin = "";
                                                if (tempMCDInner.Value == "1")
                                                {
                                                    strChecked = "checked = 'true' ";
                                                    OnlyCheckcount++;
                                                }
                                                else if (tempMCDInner.Value == "2")
                                                {
                                                    strDisableDeshin = "checked = 'true'  class = 'deshin' ";
                                                    OnlyIntagreDesheckcount++;
                                                }
                                                else
                                                {
                                                    OnlyUnCheckcount++;
                                                }

                                                // The id suffix is the 1-based row position, so
                                                // element ids are unique per row as long as no two
                                                // column names are the same.
                                                this.dynamicHtmlTable.InnerHtml += "<td><input " + strChecked + " " + strDisableDeshin + "data-sequence=" + ColumnList.Sequence + " data-columnid='" + ColumnList.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + ColumnList.Name + "'  id='" + ColumnList.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + ColumnList.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                            }
                                        }
                                        else
                                        {
                                            this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + ColumnList.Sequence + " data-columnid='" + ColumnList.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + ColumnList.Name + "'  id='" + ColumnList.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + ColumnList.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                        }
                                    }

                                    // Any unchecked cell leaves Check All unchecked. Otherwise the
                                    // cell reuses whichever attribute string the last processed
                                    // cell set: rows of all "1" reuse strChecked, and the other
                                    // two branches reuse strDisableDeshin. Examples: 1,1,1 gives
                                    // checked; 2,2 gives checked with "deshin"; 1,2 also gives
                                    // checked with "deshin"; 2,1 gives unchecked, because the last
                                    // cell cleared strDisableDeshin.
                                    if (lstMaintenanceFormColumnOnlyCheckBox.Count > 0)
                                    {
                                        if (OnlyUnCheckcount != 0)
                                        {
                                            this.dynamicHtmlTable.InnerHtml += "<td><input data-columnid=0 data-id=0 type=checkbox class='chkall' id='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'/><label for='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                        }
                                        else if (OnlyIntagreDesheckcount == 0 && OnlyCheckcount != 0)
                                        {
                                            this.dynamicHtmlTable.InnerHtml += "<td><input " + strChecked + " data-columnid=0 data-id=0 type=checkbox class='chkall' id='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'/><label for='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                        }
                                        else if (OnlyIntagreDesheckcount != 0 && OnlyCheckcount == 0)
                                        {
                                            this.dynamicHtmlTable.InnerHtml += "<td><input " + strDisableDeshin + " data-columnid=0 data-id=0 type=checkbox class='chkall' id='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'/><label for='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                        }
                                        else
                                        {
                                            this.dynamicHtmlTable.InnerHtml += "<td><input " + strDisableDeshin + " data-columnid=0 data-id=0 type=checkbox class='chkall' id='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'/><label for='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                        }
                                    }
                                }

                                // Type 1 cells: a "comments" column becomes a text input holding
                                // the encoded saved value. Every other column becomes a checkbox,
                                // checked for "1" or "2", with "deshin" written to a class1
                                // attribute for "2".
                                if (lstMaintenanceFormColumnOnlyText != null && lstMaintenanceFormColumnOnlyText.Count > 0)
                                {
                                    foreach (LANVOLIO.DAL.MaintenanceFormColumn ColumnList in lstMaintenanceFormColumnOnlyText)
                                    {
                                        List<LANVOLIO.DAL.MaintenanceFormColumnData> tempMCD = lstMaintenanceFormColumnData.Where(x => x.MaintenanceFormColumnId == ColumnList.MaintenanceFormColumnId && x.DeviceId == obj.ID).OrderBy(x => x.DeviceId).ToList();
                                        if (tempMCD.Count != 0)
                                        {
                                            foreach (LANVOLIO.DAL.MaintenanceFormColumnData tempMCDInner in tempMCD)
                                            {
                                                string strChecked = "";
                                                string strDisableDeshin = "";
                                                if (tempMCDInner.Value == "1" || tempMCDInner.Value == "2")
                                                {
                                                    strChecked = "checked = 'true' ";
                                                }

                                                if (tempMCDInner.Value == "2")
                                                {
                                                    strDisableDeshin = "deshin";
                                                }

                                                if (ColumnList.Name.ToLower() == "comments")
                                                {
                                                    this.dynamicHtmlTable.InnerHtml += "<td><input value = '" + HttpUtility.HtmlEncode(tempMCDInner.Value) + "' data-sequence=" + ColumnList.Sequence + " data-columnid='" + ColumnList.Name + "' data-id='" + (obj.ID) + "' type=text class='" + ColumnList.Name + "'  id='" + ColumnList.Name + (lstInventory.IndexOf(obj) + 1) + "'/></td>";
                                                }
                                                else
                                                {
                                                    this.dynamicHtmlTable.InnerHtml += "<td><input " + strChecked + " data-sequence=" + ColumnList.Sequence + " data-columnid='" + ColumnList.Name + "' data-id='" + (obj.ID) + "' type=checkbox class1='" + strDisableDeshin + "' class='" + ColumnList.Name + "'  id='" + ColumnList.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + ColumnList.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (ColumnList.Name.ToLower() == "comments")
                                            {
                                                this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + ColumnList.Sequence + " data-columnid='" + ColumnList.Name + "' data-id='" + (obj.ID) + "' type=text class='" + ColumnList.Name + "'  id='" + ColumnList.Name + (lstInventory.IndexOf(obj) + 1) + "'/></td>";
                                            }
                                            else
                                            {
                                                this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + ColumnList.Sequence + " data-columnid='" + ColumnList.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + ColumnList.Name + "'  id='" + ColumnList.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + ColumnList.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                            }
                                        }
                                    }
                                }
                            }

                            // Sign-off fields are overwritten from the saved form: the comment,
                            // the acknowledgement name, the creation date for both date fields,
                            // and the creator's name looked up by CreatedBy. This repeats for
                            // every inventory row with the same result.
                            this.MaintenanceComment.InnerText = objMaintenanceForm.Comment;
                            this.ackByPrintName.Text = objMaintenanceForm.AcknowledgeBy;
                            this.ackByPrintDate.Text = objMaintenanceForm.CreatedOn.ToString("MM/dd/yyyy");
                            LANVOLIO.BAL.UsersEntity UsersEntity = new LANVOLIO.BAL.UsersEntity();
                            LANVOLIO.DAL.User objUser = new LANVOLIO.DAL.User();
                            objUser = UsersEntity.GetUserByID(Convert.ToInt64(objMaintenanceForm.CreatedBy));
                            this.mmsPrintName.Text = objUser.FirstName + " " + objUser.LastName;
                            this.mmsPrintDate.Text = objMaintenanceForm.CreatedOn.ToString("MM/dd/yyyy");
                        }

                        this.dynamicHtmlTable.InnerHtml += "</tr>";
                    }
                }

                this.dynamicHtmlTable.InnerHtml += "</tbody>";
                this.dynamicHtmlTable.InnerHtml += "</table>";
                this.dynamicHtmlTable.InnerHtml += "</div>";
                this.dynamicHtmlTable.InnerHtml += "</div>";

                //// checking for discard
                if (intMFId != 0 && Convert.ToBoolean(this.Session["IsDiscard"]) == false)
                {
                    if (!string.IsNullOrEmpty(objMaintenanceForm.ReturnedToInventory))
                    {
                        foreach (string returnedToInventory in objMaintenanceForm.ReturnedToInventory.Split(new string[] { "," }, StringSplitOptions.None).Where(c => c != "").ToArray())
                        {
                            this.lstReturnedToInventory.Items.FindByValue(returnedToInventory).Selected = true;
                        }
                    }

                    if (!string.IsNullOrEmpty(objMaintenanceForm.RemovedFromInventory))
                    {
                        foreach (string RemovedInventory in objMaintenanceForm.RemovedFromInventory.Split(new string[] { "," }, StringSplitOptions.None).Where(c => c != "").ToArray())
                        {
                            this.lstRemovedFromInventory.Items.FindByValue(RemovedInventory).Selected = true;
                        }
                    }
                }

                // Reset so that a discard affects only the render that follows it. An exception
                // earlier in the method skips this line and leaves the flag set.
                this.Session["IsDiscard"] = false;
            }
            catch (Exception ex)
            {
                // Logged at Info and swallowed, so the page renders with whatever the grid and
                // labels held when the failure happened.
                Logger.Info("GenerateMaintenanceTable() : False", ex);
            }
        }

        /// <summary>
        /// Method : Regenerate Html Click
        /// Description : This Mehotod is useful to Regenerate Html
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event object</param>
        protected void btnRegenerateHtml_Click(object sender, EventArgs e)
        {
            // Redraws the grid from the client's current state instead of saved data. dynamData is
            // a JSON array of FormData entries with dataid, datacolumnid, value and datachecked.
            // Inventory and device type come from the query ids for a new log, and from the saved
            // form when MFid is set. At the end, a startup script calls reInitScriptFunctionValue
            // and CheckIndeterminate in the browser.
            try
            {
                long ParentLocationId = Convert.ToInt32(Request.QueryString["parentLocationId"]);
                long DeviceTypeId = Convert.ToInt32(Request.QueryString["deviceTypeId"]);
                int IsDefaultTemplate = Convert.ToInt32(Request.QueryString["IsDefaultTemplate"]);
                int MFId = Convert.ToInt32(Request.QueryString["MFid"]);

                LANVOLIO.BAL.MaintenanceFormEntity objMaintenanceFormEntity = new LANVOLIO.BAL.MaintenanceFormEntity();
                // Loaded even when MFid is 0. Its ParentLocationId and DeviceTypeId are used only
                // on the MFid-not-0 side of the conditionals below.
                LANVOLIO.DAL.MaintenanceForm MaintenanceForm = objMaintenanceFormEntity.GetMaintenanceFormUsingId(MFId);
                // A new template lists inventory for location 0 and device 0, even if the query
                // string carries ids.
                if (IsDefaultTemplate == 1 && MFId == 0)
                {
                    ParentLocationId = 0;
                    DeviceTypeId = 0;
                }

                //// GET INVENTORY BASED ON PARENT LOCATION ID AND DEVICE TYPE ID
                LANVOLIO.BAL.InventoryEntity inventoryEntity;
                inventoryEntity = new LANVOLIO.BAL.InventoryEntity();

                List<LANVOLIO.DAL.Inventory> lstInventory = new List<LANVOLIO.DAL.Inventory>();
                lstInventory = inventoryEntity.GetInventoryByDeviceAndLocationId(MFId == 0 ? ParentLocationId : MaintenanceForm.ParentLocationId, MFId == 0 ? DeviceTypeId : MaintenanceForm.DeviceTypeId);

                //// GET ALL MAINTENANCE FORM COLUMN BASED ON FORM ID                
                List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumn = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                if (IsDefaultTemplate == 1 && Convert.ToInt32(Request.QueryString["dtID"]) > 0)
                {
                    // Same three-way session key as Page_Load, so the column layout matches the
                    // one rendered on the first load.
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["dtID"]).ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }
                else if (IsDefaultTemplate == 0 && Convert.ToInt32(Request.QueryString["parentLocationId"]) > 0 && Convert.ToInt32(Request.QueryString["deviceTypeId"]) > 0)
                {
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["parentLocationId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["deviceTypeId"]).ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }
                else
                {
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + MFId.ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }

                LANVOLIO.BAL.DeviceTypeEntity objDeviceTypeEntity = new LANVOLIO.BAL.DeviceTypeEntity();
                LANVOLIO.DAL.DeviceType objDeviceType = new LANVOLIO.DAL.DeviceType();
                objDeviceType = objDeviceTypeEntity.GetDeviceTypeByID(MFId == 0 ? DeviceTypeId : MaintenanceForm.DeviceTypeId);

                this.dynamicHtmlTable.InnerHtml = "<div class='log-table'>";
                this.dynamicHtmlTable.InnerHtml += "<div class='table-responsive'>";
                this.dynamicHtmlTable.InnerHtml += "<table class='table-bordered' id='columnData'>";
                this.dynamicHtmlTable.InnerHtml += "<thead>";
                this.dynamicHtmlTable.InnerHtml += "<tr id='tblHeader'>";
                this.dynamicHtmlTable.InnerHtml += "<th colspan='2'><span class='horozontalonly'>ID#</span></th>";

                //// firstly generate all the check box then generate text box
                if (lstMaintenanceFormColumn != null)
                {
                    //// Add Comment and Check
                    List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyCheckBox = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                    // Same header layout as GenerateMaintenanceTable, keeping column positions
                    // stable for the client scripts. A null column list renders only the ID#
                    // header, and rows then hold just the position and EMVID.
                    lstMaintenanceFormColumnOnlyCheckBox = lstMaintenanceFormColumn.Where(x => x.Type == 2).OrderBy(x => x.Sequence).ToList();

                    foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumnOnlyCheckBox)
                    {
                        this.dynamicHtmlTable.InnerHtml += "<th><span>" + data.Name + "</span></th>";
                    }

                    if (lstMaintenanceFormColumnOnlyCheckBox.Count > 0)
                    {
                        this.dynamicHtmlTable.InnerHtml += "<th><span>Check All</span></th>";
                    }
                }

                if (lstMaintenanceFormColumn != null)
                {
                    //// Add Comment and Check
                    List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyText = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                    foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumn.Where(x => x.Type == 1).OrderBy(x => x.Sequence).ToList())
                    {
                        if (data.Name.ToLower() == "comments")
                        {
                            this.dynamicHtmlTable.InnerHtml += "<th><span class='horozontalonly'>" + data.Name + "</span></th>";
                        }
                        else
                        {
                            this.dynamicHtmlTable.InnerHtml += "<th><span>" + data.Name + "</span></th>";
                        }
                    }
                }

                this.dynamicHtmlTable.InnerHtml += "</tr>";
                this.dynamicHtmlTable.InnerHtml += "</thead>";
                this.dynamicHtmlTable.InnerHtml += "<tbody>";

                if (lstInventory != null && lstInventory.Count > 0)
                {
                    this.openingInventory.InnerText = Convert.ToString(lstInventory.Count);

                    foreach (LANVOLIO.DAL.Inventory obj in lstInventory)
                    {
                        // Rows come from the same inventory call as on first load, so row
                        // positions and the numbered element ids line up with the grid the client
                        // posted from.
                        this.dynamicHtmlTable.InnerHtml += "<tr><td>" + (lstInventory.IndexOf(obj) + 1) + "</td><td>" + obj.EMVID + "</td>";

                        //// Add Comment and Check                
                        if (lstMaintenanceFormColumn != null)
                        {
                            List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnCheckBox = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                            lstMaintenanceFormColumnCheckBox = lstMaintenanceFormColumn.Where(x => x.Type == 2).OrderBy(x => x.Sequence).ToList();

                            string strCheck = "";
                            string strDesCheck = "";
                            int intCheckCount = 0;
                            int intIntagreCount = 0;
                            int intUnCheckCount = 0;
                            foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumnCheckBox)
                            {
                                // dynamData is parsed again for every cell. The first entry whose
                                // dataid equals the device id and whose datacolumnid equals the
                                // column name is used. value must be null or a boolean string,
                                // since Convert.ToBoolean throws FormatException on anything else.
                                // A true value renders checked and counts as checked. Otherwise
                                // datachecked decides: "1" is checked, "2" is checked with
                                // "deshin", and anything else is unchecked. No entry counts as
                                // unchecked.
                                FormData tempMCD = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value).Where(x => Convert.ToInt32(x.dataid) == obj.ID && x.datacolumnid == data.Name).FirstOrDefault();
                                if (tempMCD == null || Convert.ToBoolean(tempMCD.value) == false)
                                {
                                    if (tempMCD != null)
                                    {
                                        string value = tempMCD.datachecked;
                                    }

                                    strCheck = "";
                                    strDesCheck = "";
                                    if (tempMCD != null)
                                    {
                                        if (tempMCD.datachecked == "1")
                                        {
                                            strCheck = " checked = 'true' ";
                                            intCheckCount++;
                                        }
                                        else if (tempMCD.datachecked == "2")
                                        {
                                            strDesCheck = " checked = 'true' class = 'deshin' ";
                                            intIntagreCount++;
                                        }
                                        else
                                        {
                                            intUnCheckCount++;
                                        }

                                        this.dynamicHtmlTable.InnerHtml += "<td><input " + strCheck + "  " + strDesCheck + "  data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                    }
                                    else
                                    {
                                        this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                        intUnCheckCount++;
                                    }
                                }
                                else
                                {
                                    this.dynamicHtmlTable.InnerHtml += "<td><input checked='true' data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";

                                    intCheckCount++;
                                }
                            }

                            // Check All: any unchecked cell leaves it unchecked; only checked
                            // cells make it checked; only "2" cells reuse strDesCheck from the
                            // last processed cell. A mix of checked and "2" cells leaves it
                            // unchecked, which differs from the rule in GenerateMaintenanceTable.
                            if (lstMaintenanceFormColumnCheckBox.Count > 0)
                            {
                                if (intUnCheckCount != 0)
                                {
                                    this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence='' data-columnid=0 data-id=0 type=checkbox class='chkall' id='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'/><label for='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                }
                                else if (intIntagreCount == 0 && intCheckCount != 0)
                                {
                                    this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence='' checked='true' data-columnid=0 data-id=0 type=checkbox class='chkall' id='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'/><label for='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                }
                                else if (intIntagreCount != 0 && intCheckCount == 0)
                                {
                                    this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence='' " + strDesCheck + " data-columnid=0 data-id=0 type=checkbox class='chkall' id='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'/><label for='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                }
                                else
                                {
                                    this.dynamicHtmlTable.InnerHtml += "<td><input data-sequence='' data-columnid=0 data-id=0 type=checkbox class='chkall' id='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'/><label for='CheckAll" + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                }
                            }
                        }

                        if (lstMaintenanceFormColumn != null)
                        {
                            //// Add Comment and Check
                            List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyText = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                            foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumn.Where(x => x.Type == 1).OrderBy(x => x.Sequence).ToList())
                            {
                                // Comments keep the typed text and datachecked, both HTML-encoded
                                // into attributes. Other Type 1 columns are checked when value
                                // reads true, and always carry datachecked in data-checked so the
                                // state survives the next round trip.
                                if (data.Name.ToLower() == "comments")
                                {
                                    FormData tempMCD = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value).Where(x => Convert.ToInt32(x.dataid) == obj.ID && x.datacolumnid == data.Name).FirstOrDefault();
                                    if (tempMCD == null)
                                    {
                                        this.dynamicHtmlTable.InnerHtml += "<td><input data-checked='' data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=text class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/></td>";
                                    }
                                    else
                                    {
                                        this.dynamicHtmlTable.InnerHtml += "<td><input data-checked='" + HttpUtility.HtmlEncode(tempMCD.datachecked) + "' data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=text class='" + data.Name + "' value='" + HttpUtility.HtmlEncode(tempMCD.value) + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/></td>";
                                    }
                                }
                                else
                                {
                                    FormData tempMCD = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value).Where(x => Convert.ToInt32(x.dataid) == obj.ID && x.datacolumnid == data.Name).FirstOrDefault();
                                    if (tempMCD == null || Convert.ToBoolean(tempMCD.value) == false)
                                    {
                                        this.dynamicHtmlTable.InnerHtml += "<td><input data-checked='" + (tempMCD == null ? "" : HttpUtility.HtmlEncode(tempMCD.datachecked)) + "' data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                    }
                                    else
                                    {
                                        this.dynamicHtmlTable.InnerHtml += "<td><input data-checked='" + HttpUtility.HtmlEncode(tempMCD.datachecked) + "' data-sequence=" + data.Sequence + " data-columnid='" + data.Name + "' checked='true' data-id='" + (obj.ID) + "' type=checkbox class='" + data.Name + "'  id='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'/><label for='" + data.Name + (lstInventory.IndexOf(obj) + 1) + "'></label></td>";
                                    }
                                }
                            }
                        }

                        this.dynamicHtmlTable.InnerHtml += "</tr>";
                    }
                }

                this.dynamicHtmlTable.InnerHtml += "</tbody>";
                this.dynamicHtmlTable.InnerHtml += "</table>";
                this.dynamicHtmlTable.InnerHtml += "</div>";
                this.dynamicHtmlTable.InnerHtml += "</div>";
                // Registers a script that calls reInitScriptFunctionValue and then
                // CheckIndeterminate once the returned page loads. The key "closewindow" only
                // names the registration.
                ScriptManager.RegisterStartupScript(this, GetType(), "closewindow", "reInitScriptFunctionValue();CheckIndeterminate();", true);
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a malformed dynamData leaves the grid partly rewritten.
                Logger.Info("btnRegenerateHtml_Click() : False", ex);
            }
        }

        /// <summary>
        /// Method : Save Button Click
        /// Description : This Mehotod is useful to Save Button
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event object</param>
        protected void btnHold_Click(object sender, EventArgs e)
        {
            try
            {
                // Hold saves the comma lists of selected serial numbers on the form. It skips the
                // HTML snapshot, the inventory activity updates and the email, which SaveHold runs
                // only for Work.
                this.btnHold.Enabled = false;
                this.SaveHold((int)LANVOLIO.Model.Enumeration.Status.Hold);
                this.btnHold.Enabled = true;
            }
            catch (Exception ex)
            {
                Logger.Info("btnHold_Click() : False", ex);
            }
        }

        /// <summary>
        /// Method : Save Button Click
        /// Description : This Mehotod is useful to Save Button
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event object</param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Work status: SaveHold stores the HTML snapshot, sets IsActive on the selected
            // inventory items and calls SendEmailMaintanance. The returned and removed strings on
            // the form stay empty, because they are collected only for Hold. There is no try here,
            // but SaveHold catches its own exceptions.
            btnSave.Enabled = false;
            this.SaveHold((int)LANVOLIO.Model.Enumeration.Status.Work);
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Method : Cancel Button Click
        /// Description : This Mehotod is useful to Cancel Button
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event object</param>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the cached form and data. The column lists live under composite keys such
                // as "lstMaintenanceFormColumn_3_12_5", so clearing the plain
                // "lstMaintenanceFormColumn" key leaves them in Session. The return page is chosen
                // by IsDefaultTemplate.
                this.Session["MaintenanceForm"] = null;
                this.Session["lstMaintenanceFormColumn"] = null;
                this.Session["lstMaintenanceFormColumnData"] = null;

                if (Convert.ToInt32(Request.QueryString["IsDefaultTemplate"]) == 1)
                {
                    Response.Redirect("ListMaintenanceTemplate.aspx", false);
                }
                else
                {
                    Response.Redirect("ListMaintenance.aspx", false);
                }
            }
            catch (Exception ex)
            {
                Logger.Info("Function : btnCancel_Click() : False", ex);
            }
        }

        /// <summary>
        /// Method : btnDiscard_Click
        /// Description : This Mehotod is useful to Discard
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event object</param>
        protected void btnDiscard_Click(object sender, EventArgs e)
        {
            try
            {
                // For an existing form, deletes each column's data rows, then the column, and
                // finally the form, so no column or form is deleted while rows that point to it
                // remain. A new log (MFid 0) has nothing stored and only redirects. IsDiscard is
                // not touched here.
                int IsDefaultTemplate = Convert.ToInt32(Request.QueryString["IsDefaultTemplate"]);
                int _intMFId = Convert.ToInt32(Request.QueryString["MFid"]);

                if (_intMFId != 0)
                {
                    //// GET MAINTENANCE FORM ENTITY BASE ON ID
                    LANVOLIO.DAL.MaintenanceForm objMaintenanceForm = new LANVOLIO.DAL.MaintenanceForm();
                    LANVOLIO.BAL.MaintenanceFormEntity objMaintenanceFormEntity = new LANVOLIO.BAL.MaintenanceFormEntity();

                    objMaintenanceForm = new LANVOLIO.DAL.MaintenanceForm();
                    objMaintenanceForm = objMaintenanceFormEntity.GetMaintenanceFormUsingId(_intMFId);

                    //// GET MaintenanceFormColumn BY FORM ID                    
                    LANVOLIO.DAL.MaintenanceFormColumn objMaintenanceFormColumn = new LANVOLIO.DAL.MaintenanceFormColumn();
                    List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumn = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                    LANVOLIO.BAL.MaintenanceFormColumnEntity maintenanceFormColumnEntity = new LANVOLIO.BAL.MaintenanceFormColumnEntity();

                    foreach (LANVOLIO.DAL.MaintenanceFormColumn objMaintenanceFormColumnFK in maintenanceFormColumnEntity.GetMaintenanceFormColumnUsingFormId(objMaintenanceForm.MaintenanceFormId))
                    {
                        //// GET MaintenanceFormColumnData BY FORM ID                
                        LANVOLIO.DAL.MaintenanceFormColumnData objMaintenanceFormColumnData = new LANVOLIO.DAL.MaintenanceFormColumnData();
                        List<LANVOLIO.DAL.MaintenanceFormColumnData> lstMaintenanceFormColumnData = new List<LANVOLIO.DAL.MaintenanceFormColumnData>();
                        LANVOLIO.BAL.MaintenanceFormColumnDataEntity maintenanceFormColumnDataEntity = new LANVOLIO.BAL.MaintenanceFormColumnDataEntity();

                        // Data rows are fetched per column id with
                        // GetMaintenanceFormColumnDataForDelete and deleted one at a time before
                        // their column.
                        foreach (LANVOLIO.DAL.MaintenanceFormColumnData maintenanceFormColumnData in maintenanceFormColumnDataEntity.GetMaintenanceFormColumnDataForDelete(objMaintenanceFormColumnFK.MaintenanceFormColumnId))
                        {
                            maintenanceFormColumnDataEntity.Delete(maintenanceFormColumnData);
                        }

                        maintenanceFormColumnEntity.Delete(objMaintenanceFormColumnFK);
                    }

                    objMaintenanceFormEntity.Delete(objMaintenanceForm);
                }

                if (IsDefaultTemplate == 1)
                {
                    Response.Redirect("ListMaintenanceTemplate.aspx", false);
                }
                else
                {
                    Response.Redirect("ListMaintenance.aspx", false);
                }
            }
            catch (Exception ex)
            {
                Logger.Info("Function : btnDiscard_Click() : False", ex);
            }
        }

        /// <summary>
        /// Method : Save Hold
        /// Description : This Mehotod is useful to Save Hold
        /// </summary>
        /// <param name="Status">The Status</param>
        public void SaveHold(int Status) //// ADD EDIT HOLD STATUS
        {
            // Persists the form. First it fixes the status and ids, builds the HTML snapshot for
            // Work and collects list selections for Hold. It then deletes the columns that
            // GetAllMaintenanceForm returns for the session column ids and MFid, data rows first.
            // Next it either inserts a new form with new columns and data (MFid 0), or updates the
            // existing form, inserting columns that have no id and upserting data per device. Work
            // finally updates inventory and sends the email. Status 0 returns to the template
            // list, and any other status to the log list.
            try
            {
                int IsDefaultTemplate = Convert.ToInt32(Request.QueryString["IsDefaultTemplate"]);

                long DeviceTypeId = 0;
                long ParentLocationId = 0;
                // A template save always uses Status 0 and no location, with dtID as the device
                // type, so the PDF, selection and inventory steps below are skipped.
                if (IsDefaultTemplate == 1)
                {
                    Status = 0;
                    DeviceTypeId = Convert.ToInt64(Request.QueryString["dtID"]);
                }
                else
                {
                    DeviceTypeId = Convert.ToInt64(Request.QueryString["deviceTypeId"]);
                    ParentLocationId = Convert.ToInt64(Request.QueryString["parentLocationId"]);
                }

                string PDFContent = string.Empty;
                // The snapshot is built before anything is saved, from the posted dynamData and
                // the current controls, and only for Work.
                if (Status == (int)LANVOLIO.Model.Enumeration.Status.Work)
                {
                    PDFContent = this.GetPDFContentinHTML();
                }

                string ReturnedToInventory = string.Empty;
                string RemovedFromInventory = string.Empty;

                // Selections are stored as serial numbers, each followed by a comma, e.g.
                // "111,222,". GenerateMaintenanceTable drops the empty last piece when it restores
                // them.
                if (Status == (int)LANVOLIO.Model.Enumeration.Status.Hold)
                {
                    foreach (ListItem lstItem in this.lstReturnedToInventory.Items)
                    {
                        if (lstItem.Selected)
                        {
                            ReturnedToInventory += lstItem.Value + ",";
                        }
                    }

                    foreach (ListItem lstItem in this.lstRemovedFromInventory.Items)
                    {
                        if (lstItem.Selected)
                        {
                            RemovedFromInventory += lstItem.Value + ",";
                        }
                    }
                }

                int MFId = Convert.ToInt32(Request.QueryString["MFid"]);
                // Saving against the first maintenance form also forces Status 0, so that save is
                // stored as a template whichever button was pressed.
                if (MFId == Convert.ToInt32(Session["FirstMaintenanceFormId"]))
                {
                    Status = 0;
                }

                FormData[] data = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value);

                LANVOLIO.DAL.MaintenanceForm objMaintenanceForm = new LANVOLIO.DAL.MaintenanceForm();

                objMaintenanceForm = new LANVOLIO.DAL.MaintenanceForm();

                //// GET MAINTENANCE FORM ENTITY BASE ON ID

                LANVOLIO.BAL.MaintenanceFormEntity objMaintenanceFormEntity = new LANVOLIO.BAL.MaintenanceFormEntity();
                LANVOLIO.DAL.MaintenanceFormColumn objMaintenanceFormColumn = new LANVOLIO.DAL.MaintenanceFormColumn();
                LANVOLIO.BAL.MaintenanceFormColumnEntity maintenanceFormColumnEntity = new LANVOLIO.BAL.MaintenanceFormColumnEntity();
                LANVOLIO.DAL.MaintenanceFormColumnData maintenanceFormColumnData = new LANVOLIO.DAL.MaintenanceFormColumnData();
                LANVOLIO.BAL.MaintenanceFormColumnDataEntity maintenanceFormColumnDataEntity = new LANVOLIO.BAL.MaintenanceFormColumnDataEntity();

                List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumn = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                lstMaintenanceFormColumn = new List<LANVOLIO.DAL.MaintenanceFormColumn>();

                //// GET THE MAINTENANCE FORM FROM SESSION
                
                if (IsDefaultTemplate == 1 && Convert.ToInt32(Request.QueryString["dtID"]) > 0)
                {
                    // Same three-way session key as Page_Load. The columns to save are the session
                    // copy, which may hold columns not yet in the database (id 0).
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["dtID"]).ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }
                else if (IsDefaultTemplate == 0 && Convert.ToInt32(Request.QueryString["parentLocationId"]) > 0 && Convert.ToInt32(Request.QueryString["deviceTypeId"]) > 0)
                {
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["parentLocationId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["deviceTypeId"]).ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }
                else
                {
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + MFId.ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }

                // Ordered by Type so Type 1 columns are saved before Type 2. Column ids are joined
                // and re-parsed into a list of long, where new columns show up as 0. Example: ids
                // 5, 8 and a new column give [5, 8, 0]. An empty list joins to "", and
                // long.Parse("") throws FormatException, which the catch logs before anything is
                // saved.
                lstMaintenanceFormColumn = lstMaintenanceFormColumn.OrderBy(x => x.Type).ToList();
                List<long> strColumnName = string.Join<long>(",", lstMaintenanceFormColumn.Select(x => x.MaintenanceFormColumnId)).Split(',').Select(long.Parse).ToList();

                List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnForDelete = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                // Each returned column loses its data rows first and then itself, with one delete
                // call per row.
                lstMaintenanceFormColumnForDelete = maintenanceFormColumnEntity.GetAllMaintenanceForm(strColumnName, MFId);
                if (lstMaintenanceFormColumnForDelete != null && lstMaintenanceFormColumnForDelete.Count > 0)
                {
                    foreach (LANVOLIO.DAL.MaintenanceFormColumn maintenanceFormColumn in lstMaintenanceFormColumnForDelete)
                    {
                        List<LANVOLIO.DAL.MaintenanceFormColumnData> lstObjMFCD = new List<LANVOLIO.DAL.MaintenanceFormColumnData>();
                        lstObjMFCD = maintenanceFormColumnDataEntity.GetMaintenanceFormColumnDataForDelete(maintenanceFormColumn.MaintenanceFormColumnId);

                        if (lstObjMFCD != null && lstObjMFCD.Count > 0)
                        {
                            foreach (LANVOLIO.DAL.MaintenanceFormColumnData objMFCD in lstObjMFCD)
                            {
                                maintenanceFormColumnDataEntity.Delete(objMFCD);
                            }
                        }

                        maintenanceFormColumnEntity.Delete(maintenanceFormColumn);
                    }
                }

                // New form: the fields come from the controls and the signed-in user. Name is the
                // heading text that GenerateMaintenanceTable put in FormName, e.g. "<short name>
                // 8". UpdatedBy, UpdatedOn and PDFContent are set only for Work.
                if (MFId == 0)
                {
                    objMaintenanceForm = new LANVOLIO.DAL.MaintenanceForm();
                    objMaintenanceForm.Name = this.FormName.InnerText;
                    objMaintenanceForm.Comment = this.MaintenanceComment.InnerText;
                    objMaintenanceForm.AcknowledgeBy = this.ackByPrintName.Text;
                    objMaintenanceForm.AssignBy = Utility.SessionHelper.LoggedUserID;
                    objMaintenanceForm.Status = Status;
                    objMaintenanceForm.DeviceTypeId = DeviceTypeId;
                    objMaintenanceForm.ParentLocationId = ParentLocationId;
                    objMaintenanceForm.CreatedBy = Utility.SessionHelper.LoggedUserID;
                    objMaintenanceForm.CreatedOn = System.DateTime.Now;
                    objMaintenanceForm.ReturnedToInventory = ReturnedToInventory;
                    objMaintenanceForm.RemovedFromInventory = RemovedFromInventory;

                    if (Status == (int)LANVOLIO.Model.Enumeration.Status.Work)
                    {
                        objMaintenanceForm.PDFContent = PDFContent;
                        objMaintenanceForm.UpdatedBy = Utility.SessionHelper.LoggedUserID;
                        objMaintenanceForm.UpdatedOn = System.DateTime.Now;
                    }

                    // Status 0 turns the save into a default template. The name becomes the device
                    // type's name, both inventory strings are set to null and IsDefaultTemplate is
                    // set.
                    if (Status == 0)
                    {
                        LANVOLIO.BAL.DeviceTypeEntity objDeviceTypeEntity = new LANVOLIO.BAL.DeviceTypeEntity();
                        objMaintenanceForm.Name = objDeviceTypeEntity.GetDeviceTypeByID(DeviceTypeId).DeviceTypeName;

                        objMaintenanceForm.ReturnedToInventory = null;
                        objMaintenanceForm.RemovedFromInventory = null;
                        objMaintenanceForm.IsDefaultTemplate = true;
                    }

                    objMaintenanceFormEntity.Save(objMaintenanceForm);

                    if (lstMaintenanceFormColumn != null && lstMaintenanceFormColumn.Count > 0)
                    {
                        // Every session column is inserted as a new row under the new form, even
                        // one that already has an id. Its MaintenanceFormId is read from the form
                        // after Save. For each column, the dynamData entries with the same column
                        // name become data rows. "Comments" stores the typed value; every other
                        // column stores datachecked.
                        for (int i = 0; i < lstMaintenanceFormColumn.Count; i++)
                        {
                            objMaintenanceFormColumn = new LANVOLIO.DAL.MaintenanceFormColumn();

                            objMaintenanceFormColumn.Name = lstMaintenanceFormColumn[i].Name;
                            objMaintenanceFormColumn.Type = lstMaintenanceFormColumn[i].Type;
                            objMaintenanceFormColumn.MaintenanceFormId = objMaintenanceForm.MaintenanceFormId;
                            objMaintenanceFormColumn.Sequence = lstMaintenanceFormColumn[i].Sequence;
                            objMaintenanceFormColumn.CreatedBy = Utility.SessionHelper.LoggedUserID;

                            objMaintenanceFormColumn.CreatedOn = System.DateTime.Now;
                            maintenanceFormColumnEntity.Save(objMaintenanceFormColumn);

                            // dynamData is parsed again for each column because data is narrowed
                            // to one column at a time. Matching is by name, so two columns sharing
                            // a name would each receive the same entries.
                            data = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value);
                            data = data.Where(x => x.datacolumnid == lstMaintenanceFormColumn[i].Name).ToArray();
                            if (data != null && data.Length > 0)
                            {
                                for (int iCount = 0; iCount < data.Length; iCount++)
                                {
                                    maintenanceFormColumnData = new LANVOLIO.DAL.MaintenanceFormColumnData();
                                    maintenanceFormColumnData.MaintenanceFormColumnId = objMaintenanceFormColumn.MaintenanceFormColumnId;
                                    // The match on "Comments" is case-sensitive here, while the
                                    // render methods compare in lower case. A column named
                                    // "comments" would therefore store datachecked instead of the
                                    // text.
                                    if (data[iCount].datacolumnid == "Comments")
                                    {
                                        maintenanceFormColumnData.Value = data[iCount].value;
                                    }
                                    else
                                    {
                                        maintenanceFormColumnData.Value = data[iCount].datachecked;
                                    }

                                    // dataid is the inventory ID the grid wrote into data-id. It
                                    // is parsed as long here but compared as Int32 in the render
                                    // methods.
                                    maintenanceFormColumnData.DeviceId = Convert.ToInt64(data[iCount].dataid);
                                    maintenanceFormColumnData.CreatedBy = Utility.SessionHelper.LoggedUserID;
                                    maintenanceFormColumnData.CreatedOn = System.DateTime.Now;
                                    maintenanceFormColumnDataEntity.Save(maintenanceFormColumnData);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Existing form: only the comment, acknowledgement, status, update stamp and
                    // inventory strings change, while name, location and device type stay as
                    // stored. For Work, the strings written here are empty, because selections are
                    // collected only for Hold.
                    objMaintenanceForm = objMaintenanceFormEntity.GetMaintenanceFormUsingId(MFId);

                    objMaintenanceForm.Comment = this.MaintenanceComment.InnerText;
                    objMaintenanceForm.AcknowledgeBy = this.ackByPrintName.Text;
                    objMaintenanceForm.Status = Status;
                    objMaintenanceForm.UpdatedBy = Utility.SessionHelper.LoggedUserID;
                    objMaintenanceForm.UpdatedOn = System.DateTime.Now;

                    objMaintenanceForm.ReturnedToInventory = ReturnedToInventory;
                    objMaintenanceForm.RemovedFromInventory = RemovedFromInventory;

                    if (Status == (int)LANVOLIO.Model.Enumeration.Status.Work)
                    {
                        objMaintenanceForm.PDFContent = PDFContent;
                    }

                    objMaintenanceFormEntity.Save(objMaintenanceForm);

                    if (lstMaintenanceFormColumn != null && lstMaintenanceFormColumn.Count > 0)
                    {
                        for (int i = 0; i < lstMaintenanceFormColumn.Count; i++)
                        {
                            // A column with id 0 has no stored row yet, so it is inserted with all
                            // of its posted entries. A stored column is reloaded, its name, type
                            // and sequence are overwritten from the session copy, and its data is
                            // upserted per device.
                            if (lstMaintenanceFormColumn[i].MaintenanceFormColumnId == 0)
                            {
                                objMaintenanceFormColumn = new LANVOLIO.DAL.MaintenanceFormColumn();
                                objMaintenanceFormColumn.Name = lstMaintenanceFormColumn[i].Name;
                                objMaintenanceFormColumn.Type = lstMaintenanceFormColumn[i].Type;
                                objMaintenanceFormColumn.MaintenanceFormId = objMaintenanceForm.MaintenanceFormId;
                                objMaintenanceFormColumn.Sequence = lstMaintenanceFormColumn[i].Sequence;

                                objMaintenanceFormColumn.CreatedBy = Utility.SessionHelper.LoggedUserID;
                                objMaintenanceFormColumn.CreatedOn = System.DateTime.Now;

                                maintenanceFormColumnEntity.Save(objMaintenanceFormColumn);

                                data = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value);
                                data = data.Where(x => x.datacolumnid == lstMaintenanceFormColumn[i].Name).ToArray();
                                if (data != null && data.Length > 0)
                                {
                                    for (int iCount = 0; iCount < data.Length; iCount++)
                                    {
                                        maintenanceFormColumnData = new LANVOLIO.DAL.MaintenanceFormColumnData();

                                        maintenanceFormColumnData.MaintenanceFormColumnId = objMaintenanceFormColumn.MaintenanceFormColumnId;

                                        if (data[iCount].datacolumnid == "Comments")
                                        {
                                            maintenanceFormColumnData.Value = data[iCount].value;
                                        }
                                        else
                                        {
                                            maintenanceFormColumnData.Value = data[iCount].datachecked;
                                        }

                                        maintenanceFormColumnData.DeviceId = Convert.ToInt64(data[iCount].dataid);
                                        maintenanceFormColumnData.CreatedBy = Utility.SessionHelper.LoggedUserID;
                                        maintenanceFormColumnData.CreatedOn = System.DateTime.Now;

                                        maintenanceFormColumnDataEntity.Save(maintenanceFormColumnData);
                                    }
                                }
                            }
                            else
                            {
                                objMaintenanceFormColumn = new LANVOLIO.DAL.MaintenanceFormColumn();

                                objMaintenanceFormColumn = maintenanceFormColumnEntity.GetMaintenanceFormUsingId(lstMaintenanceFormColumn[i].MaintenanceFormColumnId);
                                objMaintenanceFormColumn.Name = lstMaintenanceFormColumn[i].Name;
                                objMaintenanceFormColumn.Type = lstMaintenanceFormColumn[i].Type;
                                objMaintenanceFormColumn.Sequence = lstMaintenanceFormColumn[i].Sequence;

                                objMaintenanceFormColumn.UpdatedBy = Utility.SessionHelper.LoggedUserID;
                                objMaintenanceFormColumn.UpdatedOn = System.DateTime.Now;

                                maintenanceFormColumnEntity.Save(objMaintenanceFormColumn);

                                data = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value);
                                data = data.Where(x => x.datacolumnid == lstMaintenanceFormColumn[i].Name).ToArray();
                                if (data != null && data.Length > 0)
                                {
                                    for (int iCount = 0; iCount < data.Length; iCount++)
                                    {
                                        long DeviceID = Convert.ToInt64(data[iCount].dataid);
                                        // A stored row for this column and device is updated in
                                        // place. When none exists, a new row is inserted with
                                        // creation stamps instead of update stamps.
                                        maintenanceFormColumnData = maintenanceFormColumnDataEntity.GetMaintenanceFormColumnDataUsingColumnIDDeviceID(objMaintenanceFormColumn.MaintenanceFormColumnId, DeviceID);
                                        if (maintenanceFormColumnData != null)
                                        {
                                            if (data[iCount].datacolumnid == "Comments")
                                            {
                                                maintenanceFormColumnData.Value = data[iCount].value;
                                            }
                                            else
                                            {
                                                maintenanceFormColumnData.Value = data[iCount].datachecked;
                                            }

                                            maintenanceFormColumnData.UpdatedBy = Utility.SessionHelper.LoggedUserID;
                                            maintenanceFormColumnData.UpdatedOn = System.DateTime.Now;

                                            maintenanceFormColumnDataEntity.Save(maintenanceFormColumnData);
                                        }
                                        else
                                        {
                                            maintenanceFormColumnData = new LANVOLIO.DAL.MaintenanceFormColumnData();

                                            maintenanceFormColumnData.MaintenanceFormColumnId = objMaintenanceFormColumn.MaintenanceFormColumnId;

                                            if (data[iCount].datacolumnid == "Comments")
                                            {
                                                maintenanceFormColumnData.Value = data[iCount].value;
                                            }
                                            else
                                            {
                                                maintenanceFormColumnData.Value = data[iCount].datachecked;
                                            }

                                            maintenanceFormColumnData.DeviceId = Convert.ToInt64(data[iCount].dataid);
                                            maintenanceFormColumnData.CreatedBy = Utility.SessionHelper.LoggedUserID;
                                            maintenanceFormColumnData.CreatedOn = System.DateTime.Now;

                                            maintenanceFormColumnDataEntity.Save(maintenanceFormColumnData);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Work applies the list selections to inventory: returned items become active,
                // removed items become inactive, and then the email is sent for the saved form's
                // id. Returned items are processed before removed ones, so a serial number
                // selected in both lists ends up inactive.
                if (Status == (int)LANVOLIO.Model.Enumeration.Status.Work)
                {
                    LANVOLIO.DAL.Inventory inventory = new LANVOLIO.DAL.Inventory();
                    LANVOLIO.BAL.InventoryEntity inventoryEntity = new LANVOLIO.BAL.InventoryEntity();

                    foreach (ListItem lstItem in this.lstReturnedToInventory.Items)
                    {
                        if (lstItem.Selected)
                        {
                            inventory = inventoryEntity.GetInventoryBySerialNumber(lstItem.Value);
                            inventory.IsActive = true;
                            inventory.UpdatedBy = Utility.SessionHelper.LoggedUserID;
                            inventory.UpdatedDate = System.DateTime.Now;
                            inventoryEntity.Save(inventory);
                        }
                    }

                    foreach (ListItem lstItem in this.lstRemovedFromInventory.Items)
                    {
                        if (lstItem.Selected)
                        {
                            inventory = inventoryEntity.GetInventoryBySerialNumber(lstItem.Value);
                            inventory.IsActive = false;
                            inventory.UpdatedBy = Utility.SessionHelper.LoggedUserID;
                            inventory.UpdatedDate = System.DateTime.Now;
                            inventoryEntity.Save(inventory);
                        }
                    }

                    objMaintenanceFormEntity.SendEmailMaintanance(objMaintenanceForm.MaintenanceFormId);
                }

                // Logs the query MFid, which is 0 for a form created in this call.
                Logger.Info("SaveHold() : True, FormID : " + MFId);

                // Status 0 covers templates and saves forced onto the first form, and those return
                // to the template list. Redirect with endResponse false lets the method finish
                // normally.
                if (Status == 0)
                {
                    Response.Redirect("ListMaintenanceTemplate.aspx", false);
                }
                else
                {
                    Response.Redirect("ListMaintenance.aspx", false);
                }
            }
            catch (Exception ex)
            {
                // Steps that completed before an exception stay in the database; this method makes
                // no attempt to undo them.
                Logger.Info("SaveHold() : False", ex);
            }
        }

        /// <summary>
        /// Method : Get PDF Content in HTML
        /// Description : This Mehotod is useful to Get PDF Content in HTML
        /// </summary>
        /// <returns>Return String</returns>
        public string GetPDFContentinHTML()
        {
            // Builds a standalone HTML document in spanPDF and returns it. It contains a
            // stylesheet, a letterhead table, the log grid drawn from dynamData as tick, X or
            // empty boxes, and summary tables from hdnTableValues and the list boxes. SaveHold
            // stores the string as PDFContent. On any exception it logs and returns an empty
            // string.
            try
            {
                // The assignment, not +=, discards anything spanPDF held before, so each call
                // starts a fresh document.
                this.spanPDF.InnerHtml = "<html><head>";

                this.spanPDF.InnerHtml += "<style type='text/css' type='text/css'>";
                this.spanPDF.InnerHtml += "#columnData tbody tr:nth-child(even) td { background-color: #64e8f9; }";
                this.spanPDF.InnerHtml += ".EquipMiss td { background-color: yellow !important; }";
                this.spanPDF.InnerHtml += ".tblCalculation { width: 100%; margin-bottom: 0;border: 1px solid black;}";
                this.spanPDF.InnerHtml += ".tblCalculation tbody tr td{ font-size: 12px;font-weight: 600;}";
                this.spanPDF.InnerHtml += ".tblCalculation tbody tr td:first-child{ border: 1px solid black;width: 45%;padding-left: 5px;font-family: Arial;}";
                this.spanPDF.InnerHtml += ".tblCalculation tbody tr td:nth-child(2){border: 1px solid black;width: 10%;text-align: center;font-family: Arial;}";
                this.spanPDF.InnerHtml += ".tblCalculation tbody tr td:nth-child(3){border: 1px solid black;width: 45%;padding-left: 5px;font-family: Arial;}";
                this.spanPDF.InnerHtml += ".tblInventory { width: 100%; margin-bottom: 0;border: 1px solid black;}";
                this.spanPDF.InnerHtml += ".tblInventory tbody tr td{ font-size: 12px;font-weight: 600;}";
                this.spanPDF.InnerHtml += ".tblInventory tbody tr td:first-child{ border: 1px solid black;width: 45%;padding-left: 5px;font-family: Arial;}";
                this.spanPDF.InnerHtml += ".tblInventory tbody tr td:nth-child(2){border: 1px solid black;width: 10%;text-align: center;font-family: Arial;}";
                this.spanPDF.InnerHtml += ".tblInventory tbody tr td:nth-child(3){border: 1px solid black;width: 45%;padding-left: 5px;font-family: Arial;}";
                this.spanPDF.InnerHtml += "table { border-spacing: 0; border-collapse: collapse; width: 100%; margin-bottom: 1rem; color: #333333; }";
                this.spanPDF.InnerHtml += "td, th { padding: 0; }";
                this.spanPDF.InnerHtml += ".table-bordered td, .table-bordered th {           ";
                this.spanPDF.InnerHtml += "    border: 1px solid #000;                        ";
                this.spanPDF.InnerHtml += "    font-size: 12px;                               ";
                this.spanPDF.InnerHtml += "    font-family: Arial;     ";
                this.spanPDF.InnerHtml += "    padding: 1px 3px;text-align: -webkit-center;  ";
                this.spanPDF.InnerHtml += "}                                                  ";
                this.spanPDF.InnerHtml += ".log-table th {                                    ";
                this.spanPDF.InnerHtml += "    width: 5%;                                     ";
                this.spanPDF.InnerHtml += "}                                                  ";
                this.spanPDF.InnerHtml += ".log-table th {                                    ";
                this.spanPDF.InnerHtml += "    width: 5%;                                     ";
                this.spanPDF.InnerHtml += "}                                                  ";
                this.spanPDF.InnerHtml += ".log-table th:first-child {                        ";
                this.spanPDF.InnerHtml += "    width: 9%;                                     ";
                this.spanPDF.InnerHtml += "}                                                  ";
                this.spanPDF.InnerHtml += " .log-table th {             ";
                this.spanPDF.InnerHtml += "    width:5%;                ";
                this.spanPDF.InnerHtml += "    }                        ";
                this.spanPDF.InnerHtml += "                             ";
                this.spanPDF.InnerHtml += ".log-table th:first-child {  ";
                this.spanPDF.InnerHtml += "    width: 9%;               ";
                this.spanPDF.InnerHtml += "}                            ";
                // hdnFlagVarticalColumn "true" rotates header text by -90 degrees inside
                // 130px-high headers; otherwise headers wrap normally at 20px. The same flag sets
                // the page-break threshold for the summary table further down. Convert.ToBoolean
                // throws on an empty or non-boolean value, which sends the method to its catch.
                if (Convert.ToBoolean(this.hdnFlagVarticalColumn.Value) == true)
                {
                    this.spanPDF.InnerHtml += ".table-bordered th{";
                    this.spanPDF.InnerHtml += "    height: 130px !important; white-space:nowrap; width: 1%;";
                    this.spanPDF.InnerHtml += "}" + "    ";
                    this.spanPDF.InnerHtml += ".table-bordered th div {";
                    this.spanPDF.InnerHtml += "width:20px;margin-top: 95px;";
                    this.spanPDF.InnerHtml += "-webkit-transform: rotate(-90deg);-moz-transform: rotate(-90deg);transform: rotate(-90deg);";
                    this.spanPDF.InnerHtml += "filter: progid:DXImageTransform.Microsoft.BasicImage(rotation=3);margin-bottom: 5px;";
                    this.spanPDF.InnerHtml += " }";
                }
                else
                {
                    this.spanPDF.InnerHtml += ".table-bordered th div {";
                    this.spanPDF.InnerHtml += "filter: progid:DXImageTransform.Microsoft.BasicImage(rotation=3);";
                    this.spanPDF.InnerHtml += "white-space: normal;";
                    this.spanPDF.InnerHtml += "}";
                    this.spanPDF.InnerHtml += ".table-bordered th {";
                    this.spanPDF.InnerHtml += "    height: 20px !important;";
                    this.spanPDF.InnerHtml += "}";
                }

                this.spanPDF.InnerHtml += ".table-bordered th span {                                        ";
                this.spanPDF.InnerHtml += "    display: block;                                              ";
                this.spanPDF.InnerHtml += "    }";
                this.spanPDF.InnerHtml += ".EquipMiss {                                       ";
                this.spanPDF.InnerHtml += "    background-color: yellow !important;           ";
                this.spanPDF.InnerHtml += "}                                                  ";
                this.spanPDF.InnerHtml += ".log-table tbody td:first-child {                  ";
                this.spanPDF.InnerHtml += "    width: 5px;                                    ";
                this.spanPDF.InnerHtml += "    padding: 2px 0;                                ";
                this.spanPDF.InnerHtml += "    text-align: center;";
                this.spanPDF.InnerHtml += "}";
                // print-color-adjust exact asks WebKit-based renderers to keep background colours
                // when printing, so the yellow EquipMiss rows stay coloured in the snapshot.
                this.spanPDF.InnerHtml += "@media screen, print {";
                this.spanPDF.InnerHtml += "*{-webkit-print-color-adjust: exact; } ";
                this.spanPDF.InnerHtml += ".EquipMiss {background-color: yellow !important;}}";

                this.spanPDF.InnerHtml += " .table-responsive {                                                                                                                     ";
                this.spanPDF.InnerHtml += "   min-height: .01%;                                                                                                                     ";
                this.spanPDF.InnerHtml += "   overflow-x: auto;                                                                                                                     ";
                this.spanPDF.InnerHtml += " }                                                                                                                                       ";

                this.spanPDF.InnerHtml += " @media screen and (max-width: 767px) {                                                                                                  ";
                this.spanPDF.InnerHtml += "  .table-bordered {                   ";
                this.spanPDF.InnerHtml += "  border: 1px solid #ddd;             ";
                this.spanPDF.InnerHtml += "}                                     ";
                this.spanPDF.InnerHtml += ".table-bordered > thead > tr > th,    ";
                this.spanPDF.InnerHtml += ".table-bordered > tbody > tr > th,    ";
                this.spanPDF.InnerHtml += ".table-bordered > tfoot > tr > th,    ";
                this.spanPDF.InnerHtml += ".table-bordered > thead > tr > td,    ";
                this.spanPDF.InnerHtml += ".table-bordered > tbody > tr > td,    ";
                this.spanPDF.InnerHtml += ".table-bordered > tfoot > tr > td {   ";
                this.spanPDF.InnerHtml += "  border: 1px solid #ddd;             ";
                this.spanPDF.InnerHtml += "}                                     ";
                this.spanPDF.InnerHtml += ".table-bordered > thead > tr > th,    ";
                this.spanPDF.InnerHtml += ".table-bordered > thead > tr > td {   ";
                this.spanPDF.InnerHtml += "  border-bottom-width: 2px;           ";
                this.spanPDF.InnerHtml += "}                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive {                                                                                                                   ";
                this.spanPDF.InnerHtml += "     width: 100%;                                                                                                                        ";
                this.spanPDF.InnerHtml += "     margin-bottom: 15px;                                                                                                                ";
                this.spanPDF.InnerHtml += "     overflow-y: hidden;                                                                                                                 ";
                this.spanPDF.InnerHtml += "     -ms-overflow-style: -ms-autohiding-scrollbar;                                                                                       ";
                this.spanPDF.InnerHtml += "     border: 1px solid #ddd;                                                                                                             ";
                this.spanPDF.InnerHtml += "   }                                                                                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table {                                                                                                          ";
                this.spanPDF.InnerHtml += "     margin-bottom: 0;                                                                                                                   ";
                this.spanPDF.InnerHtml += "   }                                                                                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table > thead > tr > th,                                                                                         ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table > tbody > tr > th,                                                                                         ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table > tfoot > tr > th,                                                                                         ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table > thead > tr > td,                                                                                         ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table > tbody > tr > td,                                                                                         ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table > tfoot > tr > td {                                                                                        ";
                this.spanPDF.InnerHtml += "     white-space: nowrap;                                                                                                                ";
                this.spanPDF.InnerHtml += "   }                                                                                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered {                                                                                                 ";
                this.spanPDF.InnerHtml += "     border: 0;                                                                                                                          ";
                this.spanPDF.InnerHtml += "   }                                                                                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > thead > tr > th:first-child,                                                                    ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tbody > tr > th:first-child,                                                                    ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tfoot > tr > th:first-child,                                                                    ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > thead > tr > td:first-child,                                                                    ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tbody > tr > td:first-child,                                                                    ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tfoot > tr > td:first-child {                                                                   ";
                this.spanPDF.InnerHtml += "     border-left: 0;                                                                                                                     ";
                this.spanPDF.InnerHtml += "   }                                                                                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > thead > tr > th:last-child,                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tbody > tr > th:last-child,                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tfoot > tr > th:last-child,                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > thead > tr > td:last-child,                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tbody > tr > td:last-child,                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tfoot > tr > td:last-child {                                                                    ";
                this.spanPDF.InnerHtml += "     border-right: 0;                                                                                                                    ";
                this.spanPDF.InnerHtml += "   }                                                                                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tbody > tr:last-child > th,                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tfoot > tr:last-child > th,                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tbody > tr:last-child > td,                                                                     ";
                this.spanPDF.InnerHtml += "   .table-responsive > .table-bordered > tfoot > tr:last-child > td {                                                                    ";
                this.spanPDF.InnerHtml += "     border-bottom: 0;                                                                                                                   ";
                this.spanPDF.InnerHtml += "   }                                                                                                                                     ";

                this.spanPDF.InnerHtml += " }";

                this.spanPDF.InnerHtml += " </style>";

                this.spanPDF.InnerHtml += "</head>";
                this.spanPDF.InnerHtml += "<body style='margin-left: 3%;margin-right: 3%;'>" +
                                   "<table style='margin-left: auto; margin-right: auto;width:100%'>" +
                                   "<tr colspan = '3'><h3 style = 'font-size: 17px; font-family: Arial; margin-bottom: 3px;' > CONTOSO RENTALS LLC</h3></tr>" +
                                   "<tr>" +
                                   "<td style='width: 35%;'><div style='float: left;width:50%;'><a style='font-size: 15px; font-family: Arial; display: block; margin-bottom: 3px; color: #000; font-weight: bold; text-decoration: none;'> Office:(555)010-0100 </a></div><div style='float: right;width:50%;text-align: right;font-family: Arial;'>Property :</div>" +
                                   "</td>" +
                                   "<td style='border-bottom: 1px solid;text-align: center;width: 31%;font-family: Arial;'>" + this.propertyName.Text + " </td>" +
                                   "<td></td></tr>" +
                                   "<tr>" +
                                   "<td><a style = 'font-size: 15px; font-family: Arial; display: block; margin-bottom: 3px; color: #000; font-weight: bold; text-decoration: none;' > rentals@contoso-rentals.example </a >" +
                                   "</td>" +
                                   "<td style='text-align: center;font-family: Arial;'><b> " + this.DeviceName.InnerText + " </b></td>" +
                                   "<td style='text-align: center;font-family: Arial;'> " + this.FormName.InnerText + " </td>" +
                                   "</tr>" +
                                   "</table>";

                // The grid reuses the table-bordered class and the "columnData" id, so the
                // stylesheet above, including the even-row tint, applies to it.
                this.spanPDF.InnerHtml +=
                                 "<div style='margin-bottom: 0px;'>" +
                                 "<div class='table-responsive'>" +
                                 "<table class='table-bordered' id='columnData'>" +
                                 "<thead>" +
                                 "<tr id='tblHeader'>" +
                                 "<th colspan='2' style='width:12%;' valign='bottom'><span style='margin-bottom: 5px;'>ID#</span></th>";

                // Only two session keys are tried here: the location key for MFid 0 and the MFid
                // key otherwise. The template key built from dtID is never needed, because
                // template saves carry Status 0 and SaveHold calls this method only for Work.
                int IntMFID = Convert.ToInt32(Request.QueryString["MFid"]);
                List<LANVOLIO.DAL.MaintenanceFormColumn> objMaintenanceFormColumn = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                if (IntMFID == 0)
                {
                    objMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["parentLocationId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["deviceTypeId"]).ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }
                else
                {
                    objMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + IntMFID.ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }

                if (objMaintenanceFormColumn != null)
                {
                    List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyCheckBox = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                    lstMaintenanceFormColumnOnlyCheckBox = objMaintenanceFormColumn.Where(x => x.Type == 2).OrderBy(x => x.Sequence).ToList();

                    foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumnOnlyCheckBox)
                    {
                        this.spanPDF.InnerHtml += "<th><div><span>";
                        // Names longer than 14 characters go on two lines. A first word longer
                        // than 14 characters is cut at 14 and given a hyphen. A name with no
                        // space, or whose first word is exactly 14 characters, is cut at 14
                        // without a hyphen. Names of 14 characters or fewer print on one line.
                        if (data.Name.Length > 14)
                        {
                            string tempString = data.Name;
                            if ((tempString.Split(' ').Length) > 1 && tempString.Split(' ')[0].Length > 14)
                            {
                                this.spanPDF.InnerHtml += data.Name.Substring(0, 14).Trim() + "-";
                                this.spanPDF.InnerHtml += "<br/>";
                                this.spanPDF.InnerHtml += data.Name.Substring(14).Trim();
                            }
                            else if ((tempString.Split(' ').Length) > 1 && tempString.Split(' ')[0].Length < 14)
                            {
                                // Whole words are added while the running length, counting each
                                // word plus one space, stays at most 14. Example: "Battery level
                                // checked" takes "Battery " (8) and "level " (14), then stops at
                                // "checked" (22). The rest, "checked", is under 14 characters, so
                                // it goes on line two. If the rest is 14 or longer, the name is
                                // cut at 14 with a hyphen instead.
                                int len = 0;
                                string strTemp = "";
                                for (int i = 0; i < (tempString.Split(' ').Length); i++)
                                {
                                    len += (tempString.Split(' ')[i].Length) + 1;

                                    if (len > 14)
                                    {
                                        break;
                                    }

                                    strTemp += tempString.Split(' ')[i] + " ";
                                }

                                if (tempString.Substring(strTemp.Length).Length < 14)
                                {
                                    this.spanPDF.InnerHtml += strTemp.Trim();
                                    this.spanPDF.InnerHtml += "<br/>";
                                    this.spanPDF.InnerHtml += tempString.Substring(strTemp.Length).Trim();
                                }
                                else
                                {
                                    this.spanPDF.InnerHtml += data.Name.Substring(0, 14).Trim() + "-";
                                    this.spanPDF.InnerHtml += "<br/>";
                                    this.spanPDF.InnerHtml += data.Name.Substring(14).Trim();
                                }
                            }
                            else
                            {
                                this.spanPDF.InnerHtml += data.Name.Substring(0, 14).Trim();
                                this.spanPDF.InnerHtml += "<br/>";
                                this.spanPDF.InnerHtml += data.Name.Substring(14).Trim();
                            }
                        }
                        else
                        {
                            this.spanPDF.InnerHtml += data.Name.Trim();
                        }

                        this.spanPDF.InnerHtml += "</span></div></th>";
                    }

                    if (lstMaintenanceFormColumnOnlyCheckBox.Count > 0)
                    {
                        this.spanPDF.InnerHtml += "<th><div><span>Check All</span></div></th>";
                    }
                }

                if (objMaintenanceFormColumn != null)
                {
                    //// Add Comment and Check
                    List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyText = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                    foreach (LANVOLIO.DAL.MaintenanceFormColumn data in objMaintenanceFormColumn.Where(x => x.Type == 1).OrderBy(x => x.Sequence).ToList())
                    {
                        // These header names are compared case-sensitively. Two long names get
                        // fixed line breaks, and Comments gets an 18% width with bottom alignment.
                        if (data.Name == "Comments")
                        {
                            this.spanPDF.InnerHtml += "<th style='width:18%;' valign='bottom'><span style='margin-bottom: 5px;'>" + data.Name + "</span></th>";
                        }
                        else if (data.Name == "Not used / Previously serviced")
                        {
                            this.spanPDF.InnerHtml += "<th><div><span>Not used / <br>Previously serviced</span></div></th>";
                        }
                        else if (data.Name == "Active Rental(Reconcilled)")
                        {
                            this.spanPDF.InnerHtml += "<th><div><span>Active Rental<br>(Reconcilled)</span></div></th>";
                        }
                        else
                        {
                            this.spanPDF.InnerHtml += "<th style='white-space: normal !important;'><div><span>" + data.Name + "</span></div></th>";
                        }
                    }
                }

                this.spanPDF.InnerHtml += "</tr>";
                this.spanPDF.InnerHtml += "</thead>";
                this.spanPDF.InnerHtml += "<tbody>";

                // Rows come from the saved form's location and device type when MFid is set, and
                // otherwise from the query ids. This is the same call btnRegenerateHtml_Click
                // makes, so rows line up with the posted dynData.
                long ParentLocationId = Convert.ToInt32(Request.QueryString["parentLocationId"]);
                long DeviceTypeId = Convert.ToInt32(Request.QueryString["deviceTypeId"]);
                LANVOLIO.DAL.MaintenanceForm objMaintenanceForm = new LANVOLIO.BAL.MaintenanceFormEntity().GetMaintenanceFormUsingId(IntMFID);

                LANVOLIO.BAL.InventoryEntity inventoryEntity;
                inventoryEntity = new LANVOLIO.BAL.InventoryEntity();

                List<LANVOLIO.DAL.Inventory> lstInventory = new List<LANVOLIO.DAL.Inventory>();
                lstInventory = inventoryEntity.GetInventoryByDeviceAndLocationId((IntMFID != 0 ? objMaintenanceForm.ParentLocationId : ParentLocationId), (IntMFID != 0 ? objMaintenanceForm.DeviceTypeId : DeviceTypeId));

                LANVOLIO.BAL.DeviceTypeEntity objDeviceTypeEntity = new LANVOLIO.BAL.DeviceTypeEntity();
                LANVOLIO.DAL.DeviceType objDeviceType = new LANVOLIO.DAL.DeviceType();
                objDeviceType = objDeviceTypeEntity.GetDeviceTypeByID((IntMFID != 0 ? objMaintenanceForm.DeviceTypeId : DeviceTypeId));

                List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumn = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                if (IntMFID == 0)
                {
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["parentLocationId"]).ToString() + "_" + Convert.ToInt32(Request.QueryString["deviceTypeId"]).ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }
                else
                {
                    lstMaintenanceFormColumn = this.Session["lstMaintenanceFormColumn_" + IntMFID.ToString()] as List<LANVOLIO.DAL.MaintenanceFormColumn>;
                }

                if (lstInventory != null && lstInventory.Count > 0)
                {
                    foreach (LANVOLIO.DAL.Inventory obj in lstInventory)
                    {
                        // A row whose "Missing" entry has a value of exactly "true" gets the
                        // EquipMiss class and prints yellow. Both the column name and the value
                        // are compared case-sensitively.
                        FormData tempMCD = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value).Where(x => Convert.ToInt32(x.dataid) == obj.ID && x.datacolumnid == "Missing").FirstOrDefault();
                        if (tempMCD != null && tempMCD.value == "true")
                        {
                            this.spanPDF.InnerHtml += "<tr class='EquipMiss'>";
                        }
                        else
                        {
                            this.spanPDF.InnerHtml += "<tr>";
                        }

                        this.spanPDF.InnerHtml += "<td>" + (lstInventory.IndexOf(obj) + 1) + "</td><td>" + obj.EMVID + "</td>";

                        if (lstMaintenanceFormColumn != null)
                        {
                            List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyCheckBox = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                            lstMaintenanceFormColumnOnlyCheckBox = lstMaintenanceFormColumn.Where(x => x.Type == 2).OrderBy(x => x.Sequence).ToList();

                            int intCheckCount = 0;
                            int intIntagreCount = 0;
                            int intUnCheckCount = 0;
                            foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumnOnlyCheckBox)
                            {
                                // Same cell rules as btnRegenerateHtml_Click, drawn as small
                                // boxes. A true value or datachecked "1" gives a black tick, "2"
                                // gives a red X, and anything else, or no entry, gives an empty
                                // box.
                                FormData tempMCDCheck = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value).Where(x => Convert.ToInt32(x.dataid) == obj.ID && x.datacolumnid == data.Name).FirstOrDefault();
                                if (tempMCDCheck == null || Convert.ToBoolean(tempMCDCheck.value) == false)
                                {
                                    if (tempMCDCheck != null)
                                    {
                                        if (tempMCDCheck.datachecked == "1")
                                        {
                                            this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 6px;font-size: 10px;color: black;border: 1px solid black;padding: 0px 3px;display: block;line-height: 1;text-align: center;'><b>✔</b></span></td>";
                                            intCheckCount++;
                                        }
                                        else if (tempMCDCheck.datachecked == "2")
                                        {
                                            this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 6px;font-size: 10px;color: red;border: 1px solid black;padding: 0px 4px;display: block;line-height: 1;text-align: center;'><b>X</b></span></td>";
                                            intIntagreCount++;
                                        }
                                        else
                                        {
                                            this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 3px;font-size: 10px;color: black;border: 1px solid black;padding: 0px 4px;display: block;line-height: 1;text-align: center;'><b></b></span></td>";
                                            intUnCheckCount++;
                                        }
                                    }
                                    else
                                    {
                                        this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 3px;font-size: 10px;color: black;border: 1px solid black;padding: 0px 4px;display: block;line-height: 1;text-align: center;'><b></b></span></td>";
                                        intUnCheckCount++;
                                    }
                                }
                                else
                                {
                                    this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 6px;font-size: 10px;color: black;border: 1px solid black;padding: 0px 3px;display: block;line-height: 1;text-align: center;'><b>✔</b></span></td>";
                                    intCheckCount++;
                                }
                            }

                            // Check All box: any empty cell gives an empty box; only ticks give a
                            // tick; only X cells give an X; a mix of ticks and X gives an empty
                            // box. Example: tick, X, tick counts 2 ticks and 1 X and prints empty.
                            if (lstMaintenanceFormColumnOnlyCheckBox.Count > 0)
                            {
                                if (intUnCheckCount != 0)
                                {
                                    this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 3px;font-size: 10px;color: black;border: 1px solid black;padding: 0px 4px;display: block;line-height: 1;text-align: center;'><b></b></span></td>";
                                }
                                else if (intIntagreCount == 0 && intCheckCount != 0)
                                {
                                    this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 6px;font-size: 10px;color: black;border: 1px solid black;padding: 0px 3px;display: block;line-height: 1;text-align: center;'><b>✔</b></span></td>";
                                }
                                else if (intIntagreCount != 0 && intCheckCount == 0)
                                {
                                    this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 6px;font-size: 10px;color: red;border: 1px solid black;padding: 0px 4px;display: block;line-height: 1;text-align: center;'><b>X</b></span></td>";
                                }
                                else
                                {
                                    this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 3px;font-size: 10px;color: black;border: 1px solid black;padding: 0px 4px;display: block;line-height: 1;text-align: center;'><b></b></span></td>";
                                }
                            }
                        }

                        if (lstMaintenanceFormColumn != null)
                        {
                            //// Add Comment and Check
                            List<LANVOLIO.DAL.MaintenanceFormColumn> lstMaintenanceFormColumnOnlyText = new List<LANVOLIO.DAL.MaintenanceFormColumn>();
                            foreach (LANVOLIO.DAL.MaintenanceFormColumn data in lstMaintenanceFormColumn.Where(x => x.Type == 1).OrderBy(x => x.Sequence).ToList())
                            {
                                // Comments print as encoded text, left-aligned. Other Type 1
                                // columns print a tick only when their value reads true.
                                if (data.Name.ToLower() == "comments")
                                {
                                    FormData tempMCDText = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value).Where(x => Convert.ToInt32(x.dataid) == obj.ID && x.datacolumnid == data.Name).FirstOrDefault();
                                    if (tempMCDText == null)
                                    {
                                        this.spanPDF.InnerHtml += "<td style='text-align: left;'>" + "" + "</td>";
                                    }
                                    else
                                    {
                                        this.spanPDF.InnerHtml += "<td style='text-align: left;'>" + HttpUtility.HtmlEncode(tempMCDText.value) + "</td>";
                                    }
                                }
                                else
                                {
                                    FormData tempMCDText = JsonConvert.DeserializeObject<FormData[]>(this.dynamData.Value).Where(x => Convert.ToInt32(x.dataid) == obj.ID && x.datacolumnid == data.Name).FirstOrDefault();
                                    if (tempMCDText == null || Convert.ToBoolean(tempMCDText.value) == false)
                                    {
                                        this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 3px;font-size: 10px;color: black;border: 1px solid black;padding: 0px 4px;display: block;line-height: 1;text-align: center;'><b></b></span></td>";
                                    }
                                    else
                                    {
                                        this.spanPDF.InnerHtml += "<td><span style='height: 10px;width: 6px;font-size: 10px;color: black;border: 1px solid black;padding: 0px 3px;display: block;line-height: 1;text-align: center;'><b>✔</b></span></td>";
                                    }
                                }
                            }
                        }

                        this.spanPDF.InnerHtml += "</tr>";
                    }
                }

                this.spanPDF.InnerHtml += "</tbody>";
                this.spanPDF.InnerHtml += "</table>";
                this.spanPDF.InnerHtml += "</div>";
                this.spanPDF.InnerHtml += "</div>";

                //// Log Tabale End
                TableCalculation[] data1 = null;
                // hdnTableValues holds a JSON array of TableCalculation, and only its first
                // element is used. A missing or empty field leaves data1 null, and every figure
                // below then prints 0.
                if (!string.IsNullOrEmpty(this.hdnTableValues.Value))
                {
                    data1 = JsonConvert.DeserializeObject<TableCalculation[]>(this.hdnTableValues.Value);
                }

                // The summary tables start on a new page when the grid has more than 18 rows with
                // rotated headers, or more than 23 without. Example: 20 rows break with rotated
                // headers but not with horizontal ones.
                if (Convert.ToBoolean(this.hdnFlagVarticalColumn.Value) == true)
                {
                    this.spanPDF.InnerHtml += "<table style='" + (lstInventory.Count > 18 ? "page-break-before: always;" : "") + "  width: 100%;'>";
                }
                else
                {
                    this.spanPDF.InnerHtml += "<table style='" + (lstInventory.Count > 23 ? "page-break-before: always;" : "") + "  width: 100%;'>";
                }

                this.spanPDF.InnerHtml += "<tbody>";
                this.spanPDF.InnerHtml += "<tr><td>";

                this.spanPDF.InnerHtml += "<table style='width: 100%;margin-bottom: -25px;'>";
                this.spanPDF.InnerHtml += "<tr>";

                this.spanPDF.InnerHtml += "<td style='width:40%' valign='top'>";
                this.spanPDF.InnerHtml += "<table class='tblCalculation'>";
                this.spanPDF.InnerHtml += "<tr>";
                // Each figure prints the first element's value converted to text, or 0 when the
                // array is missing or empty or the value converts to an empty string.
                this.spanPDF.InnerHtml += "<td>Opening Inventory</td>" +
                                                    "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].openingInventory) != "") && (Convert.ToString(data1[0].openingInventory) != string.Empty) ? Convert.ToString(data1[0].openingInventory) : "0")) + "</td>" +
                                                    "<td></td>" +
                                                    "</tr>" +
                                         "<tr>" +
                                                    "<td>Units Serviced</td>" +
                                                    "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].unitsServiced) != "") && (Convert.ToString(data1[0].unitsServiced) != string.Empty) ? Convert.ToString(data1[0].unitsServiced) : "0")) + "</td>" +
                                                    "<td></td>" +
                                                    "</tr>" +
                                        "<tr>" +
                                                    "<td>Out of Order</td>" +
                                                    "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].outOfOrder) != "") && (Convert.ToString(data1[0].outOfOrder) != string.Empty) ? Convert.ToString(data1[0].outOfOrder) : "0")) + "</td>" +
                                                    "<td></td>" +
                                                    "</tr>" +
                                        "<tr>" +
                                                    "<td>Not Used/Previously Serviced</td>" +
                                                    "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].notUsedPreviouslyServied) != "") && (Convert.ToString(data1[0].notUsedPreviouslyServied) != string.Empty) ? Convert.ToString(data1[0].notUsedPreviouslyServied) : "0")) + "</td>" +
                                                    "<td></td>" +
                                                    "</tr>" +
                                        "<tr>" +
                                                    "<td>Active Rental (Reconciled)</td>" +
                                                    "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].activeRental) != "") && (Convert.ToString(data1[0].activeRental) != string.Empty) ? Convert.ToString(data1[0].activeRental) : "0")) + "</td>" +
                                                    "<td></td>" +
                                                    "</tr>" +
                                        "<tr>" +
                                                    "<td>Missing</td>" +
                                                    "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].missing) != "") && (Convert.ToString(data1[0].missing) != string.Empty) ? Convert.ToString(data1[0].missing) : "0")) + "</td>" +
                                                    "<td></td>" +
                                                    "</tr>" +
                                        "<tr>" +
                                                    "<td>Confirmed Opening Inventory</td>" +
                                                    "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].confirmedOpeningInventory) != "") && (Convert.ToString(data1[0].confirmedOpeningInventory) != string.Empty) ? Convert.ToString(data1[0].confirmedOpeningInventory) : "0")) + "</td>" +
                                                    "<td></td>" +
                                                    "</tr>" +
                                        "</table>" +
                                        "</td>";

                this.spanPDF.InnerHtml += "<td style='width:60%; padding:0 0 0 2%;' valign='top'>";

                // MaintenanceComment.InnerHtml goes into a fixed 70px-high box with overflow
                // hidden, so a long comment is clipped in the snapshot.
                this.spanPDF.InnerHtml += "<table style='margin:0 0 2% 0;border-collapse: collapse; border-spacing: 3px; width: 100%; margin-bottom: 1rem; color: #333333;'>" +
                                        "<tr>" +
                                                    "<td style='width:25%; font-size: 12px;font-family: Arial;' valign='top'><b>COMMENTS<b></td>" +
                                                    "<td colspan='3' style='width:75%'><div style='width: 100%;border: 1px solid #000;padding: 3px;box-sizing: border-box;word-break: break-word;font-family: Arial;height: 70px;overflow: hidden;font-size: 14px;'>" + this.MaintenanceComment.InnerHtml + "</div></td></tr>" +
                                                    "<tr><td colspan='4' style='padding-top: 12px;'></td></tr>";
                this.spanPDF.InnerHtml +=
                                 "<tr>" +
                                                    "<td  style='text-align: left; font-size: 12px;font-family: Arial;'><b>ACKNOWLEDGED BY</b>:</td>" +
                                                    "<td style='border-bottom: 1px solid;font-family: Arial;'>" + this.ackByPrintName.Text + "</td><td style='width: 2%'></td>" +
                                                    "<td style='width: 10%;border-bottom: 1px solid;'>" + this.ackByPrintDate.Text + "</td>" +
                                        "</tr><tr>" +
                                                    "<td colspan='3'></td>" +
                                                    "<td style='width: 10%; text-align: center; font-size: 12px;'><b>DATE</b></td>" +
                                        "</tr>" +
                                        "</table>";

                this.spanPDF.InnerHtml += "</td>";
                this.spanPDF.InnerHtml += "</tr>";

                this.spanPDF.InnerHtml += "</table>";

                this.spanPDF.InnerHtml += "</td></tr>";

                this.spanPDF.InnerHtml += "<tr><td>";
                this.spanPDF.InnerHtml += "<table style='width: 100%;'>";
                this.spanPDF.InnerHtml += "<tbody>";
                this.spanPDF.InnerHtml += "<tr>";
                this.spanPDF.InnerHtml += "<td style='width: 40%;' valign='top'>";
                this.spanPDF.InnerHtml += "<table  class='tblInventory'>";
                this.spanPDF.InnerHtml += "<tbody>";

                // The second summary table starts from its own confirmed-opening figure,
                // secConfirmedOpeningInventory, separate from the one in the first table.
                this.spanPDF.InnerHtml += "<tr>" +
                                                        "<td>Confirmed Opening Inventory</td>" +
                                                        "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].secConfirmedOpeningInventory) != "") && (Convert.ToString(data1[0].secConfirmedOpeningInventory) != string.Empty) ? Convert.ToString(data1[0].secConfirmedOpeningInventory) : "0")) + "</td>" +
                                                        "<td></td>" +
                                                        "</tr>" +
                                          "<tr>" +
                                                        "<td>Returned to Inventory</td>" +
                                                        "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].returnedToInventory) != "") && (Convert.ToString(data1[0].returnedToInventory) != string.Empty) ? Convert.ToString(data1[0].returnedToInventory) : "0")) + "</td>" +
                                                        "<td>";

                // Selected items are listed by their display text, which is the EMVID, each
                // followed by ", ", e.g. "A1, B2, ".
                foreach (ListItem lstItem in this.lstReturnedToInventory.Items)
                {
                    if (lstItem.Selected)
                    {
                        this.spanPDF.InnerHtml += lstItem.Text + ", ";
                    }
                }

                this.spanPDF.InnerHtml += "</td>" +
                                          "</tr>" +
                                        "<tr>" +
                                                        "<td>Removed from Inventory</td>" +
                                                        "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].removedFromInventory) != "") && (Convert.ToString(data1[0].removedFromInventory) != string.Empty) ? Convert.ToString(data1[0].removedFromInventory) : "0")) + "</td>" +
                                                        "<td>";
                foreach (ListItem lstItem in this.lstRemovedFromInventory.Items)
                {
                    if (lstItem.Selected)
                    {
                        this.spanPDF.InnerHtml += lstItem.Text + ", ";
                    }
                }

                this.spanPDF.InnerHtml += "</td>" +
                                          "</tr>" +
                                         "<tr>" +
                                                        "<td>Closing Inventory Total</td>" +
                                                        "<td>" + (data1 == null || data1.Length == 0 ? "0" : ((Convert.ToString(data1[0].closingInventoryTotal) != "") && (Convert.ToString(data1[0].closingInventoryTotal) != string.Empty) ? Convert.ToString(data1[0].closingInventoryTotal) : "0")) + "</td>" +
                                                        "<td></td>" +
                                                        "</tr>" +
                                        "</tbody>" +
                                        "</table>" +
                                        "</td>";

                this.spanPDF.InnerHtml += "<td style='width: 60%; padding:0 0 0 2%;' valign='top'>";
                // Associate name and date come from mmsPrintName and mmsPrintDate. For a new log
                // these hold the signed-in user and today's date; for a saved form they hold the
                // creator and the creation date.
                this.spanPDF.InnerHtml += "<table style='margin: 0 0 2% 0;border-collapse: collapse; border-spacing: 3px; width: 100%; margin-bottom: 1rem; color: #333333; '>" +
                                        "<tbody>" +
                                                    "<tr>" +
                                                    "<td style='text-align: left;font-size: 12px;font-family: Arial;width: 173px;'><b>CONTOSO RENTALS LLC ASSOCIATE</b>:</td>" +
                                                    "<td style='border-bottom: 1px solid;font-family: Arial;width: 461px;'>" + this.mmsPrintName.Text + "</td><td style='width: 2%'></td>" +
                                                    "<td style='width: 10%;border-bottom: 1px solid;'>" + this.mmsPrintDate.Text + "</td>" +
                                                    "</tr><tr>" +
                                                    "<td colspan='3'></td>" +
                                                    "<td style='width: 10%;text-align: center;font-size: 12px;'><b>DATE</b></td>" +
                                                    "</tr>" +
                                        "</tbody>" +
                                        "</table>" +
                                        "</td>" +
                                        "</tr>" +
                                        "</tbody></table>";

                this.spanPDF.InnerHtml += "</td></tr>";

                this.spanPDF.InnerHtml += "</tbody>";
                this.spanPDF.InnerHtml += "</table>";
                this.spanPDF.InnerHtml += "</body></html>";

                // The returned string is also left in spanPDF.
                return this.spanPDF.InnerHtml;
            }
            catch (Exception ex)
            {
                Logger.Info("GetPDFContentinHTML() : False", ex);
                // SaveHold stores this empty string as PDFContent when building fails, and the
                // save itself still goes ahead.
                return "";
            }
        }

        /// <summary>
        /// Method : Add Edit Form Column Click
        /// Description : This Mehotod is useful to Add Edit Form Column Click
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event object</param>
        protected void btnAddEditFormColumn_Click(object sender, EventArgs e)
        {
            // Copies the query values into Session, as integers with 0 for any value that is
            // absent.
            this.Session["parentLocationId"] = Convert.ToInt32(Request.QueryString["parentLocationId"]);
            this.Session["deviceTypeId"] = Convert.ToInt32(Request.QueryString["deviceTypeId"]);
            this.Session["dtID"] = Convert.ToInt32(Request.QueryString["dtID"]);
            this.Session["IsDefaultTemplate"] = Convert.ToInt32(Request.QueryString["IsDefaultTemplate"]);
            // MFid 0 or absent stores the first maintenance form's id instead, the same fallback
            // Page_Load uses when no form is named.
            if (Convert.ToInt32(Request.QueryString["MFid"]) > 0)
            {
                this.Session["MFId"] = Convert.ToInt32(Request.QueryString["MFid"]);
            }
            else
            {
                this.Session["MFId"] = this.Session["FirstMaintenanceFormId"];
            }
        }
    }
}
