/*
 * Manages an operator's sign-on files by location: the page lists the files in a repeater with
 * edit and delete actions, while static page methods return the locations and device types for one
 * file and save a file with its sign date and location-device choices. Page_Load reads the
 * operator id, a default flag, a customer id and an isAdditional flag from the query string, and
 * keeps the default flag and customer id in session so the static CreateOperator can read them.
 * When the save is called with operator id 0, a new operator is created first and its id returned.
 * Each save step is appended to a daily text log under LogFiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Web.UI.WebControls.WebParts;
using Newtonsoft.Json.Linq;
using System.Data.Entity;

namespace LANVOLIO.UI
{
    public partial class OperatorSignatureByLocation : System.Web.UI.Page
    {
        #region Declaration
        /// <summary>
        /// Parsed from the id query value on each request; it stays 0 when id is absent, so the
        /// listing and the header lookup then run for operator 0.
        /// </summary>
        long operatorID;
        /// <summary>
        /// Static, so one value is shared by all requests and page instances; Page_Load only ever
        /// sets it to true.
        /// </summary>
        private static bool isAdditional = false;
        /// <summary>
        /// Set on each request from the super-admin check and passed to the sign-on file listing.
        /// </summary>
        bool isSuperAdmin;
        #endregion
        #region Events
        /// <summary>
        /// Page Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden on every request; the delete command and btnSignLocation_Click show it again
            // with their message.
            divMsg.Visible = false;
            if (!String.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                operatorID = Convert.ToInt32(CommonLogic.QueryString("id"));
                // The raw id text also goes into a hidden field, and 0 is written there when id is
                // absent.
                hdnOperatorID.Value = Convert.ToString(CommonLogic.QueryString("id"));
            }
            else
            {
                hdnOperatorID.Value = Convert.ToString(0);
            }
            // Both session values are reset on every request before the query string is read, so a
            // default flag or customer id from an earlier visit does not reach CreateOperator.
            Session["OperatorSignatureByLocation.isDefault"] = false;
            Session["OperatorSignatureByLocation.customerID"] = 0L;
            if (!String.IsNullOrEmpty(CommonLogic.QueryString("isdefault")))
            {
                // Convert.ToBoolean accepts only "true" or "false", in any case; other text throws
                // a FormatException.
                Session["OperatorSignatureByLocation.isDefault"] = Convert.ToBoolean(CommonLogic.QueryString("isdefault"));
            }
            if (!String.IsNullOrEmpty(CommonLogic.QueryString("customerID")))
            {
                // Stored as a boxed int, while the reset above stores a long; CreateOperator reads
                // either back with Convert.ToInt64.
                Session["OperatorSignatureByLocation.customerID"] = Convert.ToInt32(CommonLogic.QueryString("customerID"));
            }
            if (!String.IsNullOrEmpty(CommonLogic.QueryString("isAdditional")))
            {
                // Any non-empty value, including "false", sets the flag.
                isAdditional = true;
            }
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                isSuperAdmin = true;
                // The check is also written as the text "true" or "false" into a hidden field.
                hdnIsSuperAdmin.Value = Convert.ToString("true");
            }
            else
            {
                hdnIsSuperAdmin.Value = Convert.ToString("false");
            }
            if (!Page.IsPostBack)
            {
                // A file id of 0 in ViewState means no sign-on file is selected; the edit command
                // replaces it.
                ViewState["OperatorSignOnFileID"] = 0;
                AssociatedCompanySignOnFileData();
                SetHeaderMessage();
            }
        }
        /// <summary>
        /// Operator Sign On File Repeater Item Command
        /// This event is raised each time a command is passed through a control on a RepeaterItem object. 
        /// and this event can be raised by any number of controls within each item.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void rptOperatorAssociatedLocation_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // Command names are compared in lower case, so "CustomEdit" and "customedit" both
            // match.
            if (e.CommandName.ToLower() == "customedit")
            {
                // Edit only records the chosen file id in ViewState; it does not rebind the
                // repeater.
                ViewState["OperatorSignOnFileID"] = e.CommandArgument;
            }
            else if (e.CommandName.ToLower() == "customdelete")
            {
                OperatorSignOnFileEntity operatorSignOnFileBle = new OperatorSignOnFileEntity();
                OperatorSignOnFile operatorSignOnFileDal = new OperatorSignOnFile();
                // The file id comes from the command argument; after the delete the repeater is
                // rebound so the list matches the stored data.
                operatorSignOnFileBle.DeleteOperatorSignOnFile(Convert.ToInt32(e.CommandArgument));
                CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", this.divMsg, this.lblMsg);
                AssociatedCompanySignOnFileData();
            }
        }
        /// <summary>
        /// Operator Sign On File Repeater Data Bound
        /// This event is raised when data is bound... 
        /// to an item in the Repeater control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void rptOperatorAssociatedLocation_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            RepeaterItem rptOperatorLocationDeviceItem = e.Item;
            // Header, footer and separator items hold no row controls, so only data and
            // alternating rows are handled.
            if (rptOperatorLocationDeviceItem.ItemType == ListItemType.Item || rptOperatorLocationDeviceItem.ItemType == ListItemType.AlternatingItem)
            {
                // The edit and delete cells, in the row and in the shared header, are made visible
                // only for super admins and site admins; for other users they stay as the markup
                // sets them.
                if (Authentication.HasLoggedUserAsSuperAdmin() || Authentication.HasLoggedUserAsSiteAdmin())
                {
                    HtmlTableCell tdEditAssociatedCompanydata = rptOperatorLocationDeviceItem.FindControl("tdEditAssociatedCompanyData") as HtmlTableCell;
                    tdEditAssociatedCompanydata.Visible = true;
                    tdEditAssociatedCompanyHeader.Visible = true;
                    HtmlTableCell tdDeleteAssociatedCompanydata = rptOperatorLocationDeviceItem.FindControl("tdDeleteAssociatedCompanyData") as HtmlTableCell;
                    tdDeleteAssociatedCompanyHeader.Visible = true;
                    tdDeleteAssociatedCompanydata.Visible = true;
                    // For a site admin, a row also loses its delete button when
                    // GetCountNonRentalSingOnLocaionByUserID returns a non-zero count for that
                    // file and the logged-in user; a user who is both super admin and site admin
                    // gets the same check.
                    if (Authentication.HasLoggedUserAsSiteAdmin())
                    {
                        HiddenField hfID = (HiddenField)e.Item.FindControl("hfID");
                        var signOnFileLocationEntity = new SignOnFileLocationEntity();
                        int locationCount = signOnFileLocationEntity.GetCountNonRentalSingOnLocaionByUserID(Convert.ToInt32(hfID.Value), Authentication.GetLoggedUserID());
                        if (locationCount != 0)
                        {
                            ImageButton imgbtnDelete = (ImageButton)e.Item.FindControl("imgbtnDelete");
                            imgbtnDelete.Visible = false;
                        }
                    }
                }
            }
        }
        #endregion
        [WebMethod]
        public static void MyMethod()
        {
        }

        public void SetHeaderMessage()
        {
            OperatorEntity operatorBLE = new OperatorEntity();
            Operator op = new Operator();
            op = operatorBLE.GetOperatorByID(operatorID);
            // The generic title is set first and kept when the operator is not found, or when its
            // formatted name is empty or "testopt", the last name CreateOperator gives the
            // operators it creates.
            ltrHeader.Text = String.Format("Sign On File By Location", new object[0]);
            if (op != null)
            {
                String name = CommonHelper.SetNameInFormate(op.FirstName, Convert.ToString(op.MiddleName), op.LastName);
                if (name != "" && name != "testopt")
                {
                    // The trimmed name is HTML-encoded before it goes into the literal and is
                    // wrapped in double quotes.
                    ltrHeader.Text = "Sign On File By Location For \"" + HttpUtility.HtmlEncode(name.Trim()) + "\"";
                }
            }
        }
        /// <summary>
        /// Associated Company Sign On File Data
        /// </summary>
        private void AssociatedCompanySignOnFileData()
        {
            var addressComponentEntity = new OperatorSignOnFileEntity();
            // The listing is filtered by operatorID, the super-admin flag set in Page_Load and the
            // logged-in user id.
            List<AssociatedCompanySignOnFileData> operatorAssociatedLocation = addressComponentEntity.GetAssociatedCompanySignOnFileData(operatorID, isSuperAdmin, Authentication.GetLoggedUserID());
            // The row trOperatorAssociatedLocation is shown only when the list is null or empty,
            // and hidden whenever there are rows.
            if (operatorAssociatedLocation == null || operatorAssociatedLocation.Count == 0)
            {
                trOperatorAssociatedLocation.Visible = true;
            }
            else
            {
                trOperatorAssociatedLocation.Visible = false;
            }
            rptOperatorAssociatedLocation.DataSource = operatorAssociatedLocation;
            rptOperatorAssociatedLocation.DataBind();
        }
        /// <summary>
        /// Create Customer
        /// </summary>
        /// <returns></returns>
        private static long CreateOperator()
        {
            // Static so the page method SaveOperatorSignOnFileData can call it, which is why the
            // default flag and customer id come from session rather than page fields. The new
            // operator gets last name "testopt" with empty first and middle names, a customer id
            // of 0 is stored as null, and op.ID is returned as it stands after Save.
            var operatorBLE = new OperatorEntity();
            bool isDefault = Convert.ToBoolean(HttpContext.Current.Session["OperatorSignatureByLocation.isDefault"]);
            long customerID = Convert.ToInt64(HttpContext.Current.Session["OperatorSignatureByLocation.customerID"]);
            Operator op = new Operator();
            op.LastName = "testopt";
            op.FirstName = "";
            op.MiddleName = "";
            op.IsDefault = isDefault;
            if (customerID != 0)
            {
                op.CustomerID = customerID;
            }
            else
            {
                op.CustomerID = null;
            }
            operatorBLE.Save(op);
            return op.ID;
        }

        protected void btnSignLocation_Click(object sender, EventArgs e)
        {
            // Only shows a message and rebinds the list; nothing is written to storage here.
            CommonHelper.ShowMessage(MessageType.Success, "Your changes have been saved.", this.divMsg, this.lblMsg);
            AssociatedCompanySignOnFileData();
        }

        /// <summary>
        /// Builds, for one sign-on file, each location with its device types plus the file's sign
        /// date. The super-admin flag given to the lookup comes from Authentication, not from the
        /// IsSuperAdmin argument.
        /// </summary>
        [WebMethod]
        public static SignOnFileDataDto MergeLocationList(long operatorID, int operatorSignOnFileID, string IsSuperAdmin)
        {
            SignOnFileDataDto res = new SignOnFileDataDto();
            var signOnFileDeviceMappingEntity = new OperatorSignOnFileEntity();
            List<OperatorSignOnFileLocationData> LstOnFileData = new List<OperatorSignOnFileLocationData>();
            LstOnFileData = signOnFileDeviceMappingEntity.GetOperatorSignOnFileLocationData(operatorID, Authentication.HasLoggedUserAsSuperAdmin(), Authentication.GetLoggedUserID(), operatorSignOnFileID);
            List<MergeLocationDevice> lstMergeLocation = new List<MergeLocationDevice>();
            if (LstOnFileData != null)
            {
                // Location ids are joined into one comma-separated string that starts with "0", so
                // it is never empty; for locations 5 and 9 it becomes "0,5,9".
                String result = "0";
                foreach (var item in LstOnFileData)
                {
                    result = result + "," + item.RentalSiteLocationID.ToString();
                }

                // Device mappings for every listed location are fetched in a single call and split
                // per location in the loop below.
                var signOnFileDeviceMapping = signOnFileDeviceMappingEntity.GetSignOnFileDeviceMappingData(result,operatorSignOnFileID);


                foreach (var item in LstOnFileData)
                {
                    MergeLocationDevice objMergeLocation = new MergeLocationDevice();
                    List<ListDeviceTypee> lstDeviceType = new List<ListDeviceTypee>();
                    objMergeLocation.ACompany = item.AssociatedCompany;
                    objMergeLocation.LName = item.LocationName;
                    objMergeLocation.RSLID = item.RentalSiteLocationID;

                    // Each location keeps only the mapping rows whose RentalLocationID equals its
                    // own id; a location with none gets an empty device list.
                    var signOnFileDeviceMapping1 = (signOnFileDeviceMapping.Where(x => x.RentalLocationID == item.RentalSiteLocationID).ToList());

                    foreach (var item1 in signOnFileDeviceMapping1)
                    {
                        ListDeviceTypee objdevicetype = new ListDeviceTypee();
                        // Each entry carries the mapping row's device type id, name, enabled flag
                        // and mapped flag.
                        objdevicetype.ID = item1.DeviceTypeID;
                        objdevicetype.N = item1.DeviceTypeName;
                        objdevicetype.E = item1.isDeviceEnable;
                        objdevicetype.M = item1.isDeviceMapped;
                        lstDeviceType.Add(objdevicetype);
                    }
                    objMergeLocation.lstdevicetype = lstDeviceType;
                    lstMergeLocation.Add(objMergeLocation);
                }
            }
            res.list = lstMergeLocation;
            // SignDate stays empty when the file id matches no record, for example 0 for a file
            // not yet saved.
            res.SignDate = "";
            var opSignOnBle = new OperatorSignOnFileEntity();
            OperatorSignOnFile operatorSignOnFile = new OperatorSignOnFile();
            operatorSignOnFile = opSignOnBle.GetOperatorSignOnFileByID(operatorSignOnFileID);
            if (operatorSignOnFile != null)
            {
                // The date is formatted with month first, then day, then a four-digit year.
                res.SignDate = String.Format("{0:MM/dd/yyyy}", operatorSignOnFile.SignOnDate);
            }
            return res;
        }

        /// <summary>
        /// Saves one sign-on file with its location-device choices and returns the operator id,
        /// newly created when operatorID is 0. The order matters: the operator must exist before
        /// the file can carry its id, and the file must be saved before its ID is passed to
        /// SignOnFileLocationInsertNDelete. Any exception is logged with its inner message and
        /// rethrown.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static long SaveOperatorSignOnFileData(string LocationDevice, long operatorID, string SignDate, int OperatorSignOnFileID)
        {
            try
            {
                var signOnFileLocation = new SignOnFileLocationEntity();
                WriteLog("-----SaveOperatorSignOnFileData Method Executed-----");
                string locationWiseDeviceString = LocationDevice;
                WriteLog("locationWiseDeviceString as " + locationWiseDeviceString);
                if (string.IsNullOrEmpty(locationWiseDeviceString))
                {
                    int locationCount = 0;
                    if (Convert.ToInt32(OperatorSignOnFileID) != 0)
                    {
                        locationCount = signOnFileLocation.GetCountNonRentalSingOnLocaionByUserID(Convert.ToInt32(OperatorSignOnFileID), Authentication.GetLoggedUserID());
                    }
                }
                bool isnew = false;

                WriteLog("operatorID as " + operatorID.ToString());
                // An operator id of 0 means there is no operator yet, so one is created from the
                // session values Page_Load stored.
                if (operatorID == 0)
                {
                    isnew = true;
                    operatorID = CreateOperator();
                }
                OperatorSignOnFileEntity operatorSignOnFileBle = new OperatorSignOnFileEntity();
                OperatorSignOnFile operatorSignOnFile = new OperatorSignOnFile();
                WriteLog("OperatorSignOnFileID as " + OperatorSignOnFileID.ToString());
                if (Convert.ToInt32(OperatorSignOnFileID) != 0)
                {
                    operatorSignOnFile = operatorSignOnFileBle.GetOperatorSignOnFileByID(Convert.ToInt32(OperatorSignOnFileID));
                }
                // A file id of 0, or one that no longer matches a record, leads to a new file with
                // CreatedBy set; an existing file gets UpdatedBy instead.
                if (operatorSignOnFile == null)
                {
                    WriteLog("operatorSignOnFile Is Null");
                    operatorSignOnFile = operatorSignOnFileBle.Create();
                    operatorSignOnFile.CreatedBy = Authentication.GetLoggedUserID();
                }
                else
                {
                    WriteLog("operatorSignOnFile Is Not Null");
                    operatorSignOnFile.UpdatedBy = Authentication.GetLoggedUserID();
                }
                WriteLog("operatorSignOnFile Init");
                // Convert.ToDateTime parses the trimmed text with the server's current culture; a
                // null SignDate or text that does not parse throws and goes to the catch block.
                operatorSignOnFile.SignOnDate = Convert.ToDateTime(SignDate.Trim());
                operatorSignOnFile.OperatorID = operatorID;
                WriteLog("operatorSignOnFile save stared");
                operatorSignOnFileBle.Save(operatorSignOnFile);
                WriteLog("operatorSignOnFile save successfully.");
                bool isSuperAdmin = false;
                if (Authentication.HasLoggedUserAsSuperAdmin())
                {
                    isSuperAdmin = true;
                }
                WriteLog("isSuperAdmin as " + isSuperAdmin.ToString());
                WriteLog("SignOnFileLocationInsertNDelete execution started.");
                // LocationDevice is passed on unchanged, even when empty, together with the
                // just-saved file's ID.
                signOnFileLocation.SignOnFileLocationInsertNDelete(LocationDevice, operatorSignOnFile.ID, isSuperAdmin, Authentication.GetLoggedUserID());
                WriteLog("SignOnFileLocationInsertNDelete executed successfully.");
                WriteLog("return as" + operatorID.ToString());
                return operatorID;
            }
            catch (Exception ex)
            {
                WriteLog("Exception Message as " + ex.Message);
                if (ex.InnerException != null)
                {
                    WriteLog("Exception Inner Message as " + ex.InnerException.Message);
                }
                // The bare throw keeps the original stack trace, so the browser call still fails
                // after the log entries are written.
                throw;
            }
        }

        /// <summary>
        /// Appends one entry, a dashed separator line followed by the message, to a dated file in a
        /// LogFiles folder inside the application base directory, creating the folder when it does
        /// not exist. The file is opened and closed again on every call.
        /// </summary>
        private static void WriteLog(string sMsg)
        {
            string sLogFormat = "-------------------------------------";
            sLogFormat = sLogFormat + System.Environment.NewLine + sMsg.ToString();
            // The dd_MM_yyyy date in the name gives one file per day, so every entry from the same
            // day lands in the same file.
            string sErrorTime = "Levels_Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt";

            string binPath = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            string Path1 = @binPath + "\\LogFiles";
            if (!Directory.Exists(Path1))
            {
                Directory.CreateDirectory(Path1);
            }

            // The true argument opens the file in append mode and creates it when it is missing.
            StreamWriter sw = new StreamWriter(Path1 + "\\" + sErrorTime, true);
            sw.WriteLine(sLogFormat);
            sw.Close();
        }

        /// <summary>
        /// Returns the file's sign date with month, day and four-digit year, or an empty string
        /// when operatorSignOnFileID matches no record. Convert.ToBoolean(IsSuperAdmin) throws
        /// unless the argument is "true" or "false".
        /// </summary>
        [WebMethod]
        public static string GetOperationSignDate(long operatorID, int operatorSignOnFileID, string IsSuperAdmin)
        {
            string result = "";
            var signOnFileDeviceMappingEntity = new OperatorSignOnFileEntity();
            List<OperatorSignOnFileLocationData> LstOnFileData = new List<OperatorSignOnFileLocationData>();
            LstOnFileData = signOnFileDeviceMappingEntity.GetOperatorSignOnFileLocationData(operatorID, Convert.ToBoolean(IsSuperAdmin), Authentication.GetLoggedUserID(), operatorSignOnFileID);

            var opSignOnBle = new OperatorSignOnFileEntity();
            OperatorSignOnFile operatorSignOnFile = new OperatorSignOnFile();
            operatorSignOnFile = opSignOnBle.GetOperatorSignOnFileByID(operatorSignOnFileID);
            if (operatorSignOnFile != null)
            {
                result = String.Format("{0:MM/dd/yyyy}", operatorSignOnFile.SignOnDate);
            }
            return result;
        }
    }

    /// <summary>
    /// Result of MergeLocationList: the file's sign date text and the device types grouped under
    /// each location.
    /// </summary>
    public class SignOnFileDataDto
    {
        public string SignDate { get; set; }
        public List<MergeLocationDevice> list { get; set; }
    }
}
