/*
 * Collects a new customer (payor) along with a main operator section and a repeater of extra
 * operators, then saves them all in one call. Every request rebuilds the device-type list for the
 * logged-in user in Page_Load, and the first request also fills the state, device, style and
 * accessory dropdowns. Operator rows exist only as posted control values: each row action reads
 * them back with GetAnotherOperatorsFromRepeater, changes the list and rebinds it, and
 * rptAnotherOperator_ItemDataBound writes each row back into its controls. Picking an existing
 * operator saves a copy with its sign-on-file data straight away, and SaveData later loads that
 * copy by ID instead of creating a new record. On submit, once the server validators pass,
 * SaveData builds the customer, the default operator and the other operators, then closes the
 * window with the new customer's ID.
 */
using LANVOLIO.BAL;
using Microsoft.Reporting.WebForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using System.Web.Services;

namespace LANVOLIO.UI
{
    public partial class AddNewCustomer : System.Web.UI.Page
    {
        /// <summary>
        /// Device types the logged-in user may pick. Page fields are not kept between requests, so
        /// SetDeviceTypeList refills this on every Page_Load before any dropdown, including a
        /// repeater row's, is bound from it.
        /// </summary>
        private List<OperatorAccessibleDeviceList> deviceTypeList;
        /// <summary>
        /// Accessory types from the latest BindAccessoryType or SetAccessoryTypeList call; each
        /// call replaces the previous list.
        /// </summary>
        private List<OperatorAccessibleAccessoryTypeList> accessoryTypeList;

        /// <summary>
        /// Starts at 0 for a new customer. It goes into every client SignOnFile call, the
        /// duplicate-email check and the CustomerID of operators built in SaveData and
        /// CreateOperatorWithExistingSignOnFileData.
        /// </summary>
        private long customerID = 0;

        /// <summary>
        /// Runs on every request. It hides the message panel and reloads the device-type list, then
        /// does one-time setup only on the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden at the start of each request, so a message set by ShowMessage shows only on
            // the response to the request that raised it.
            divMsg.Visible = false;
            // Must run before the binding below and before repeater rows are bound on a postback,
            // because BindDeviceType reads deviceTypeList and does nothing without it.
            SetDeviceTypeList();

            if (!Page.IsPostBack)
            {
                // Keeps the "for" query value in a hidden field so it survives postbacks, which do
                // not carry the original query string.
                if (!Page.IsPostBack)
                    hdnFor.Value = CommonLogic.QueryString("for");

                // A search text passed in the query string is placed in the last-name box, so a
                // search with no result can flow into creating that customer.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("stext")))
                    txtLastName.Text = CommonLogic.QueryString("stext");

                // The link back to the search page reuses this page's query string, so the search
                // page gets the same parameters.
                hypSearchCustomer.NavigateUrl = "SearchCustomer.aspx" + Request.Url.Query;

                // Both address sections use the same state list. Each gets a "Select State" item
                // with value 0, which SaveData stores as a null state ID.
                BindState(ddlBillingState);
                BindState(ddlShippingState);
                // Order matters: BindAccessoryType reads ddlOperatorDeviceType.SelectedValue, so
                // the device-type list must be filled first. Styles start with device type 0
                // because no type is chosen yet.
                BindDeviceType(ddlOperatorDeviceType);
                BindDeviceStyle(ddlOperatorDeviceStyle, 0);
                BindAccessoryType(ddlAccessoryType);

                lblHeader.Text = "Add Payor and/or Comp Recipient";
                Page.Title = "Add Payor and/or Comp Recipient";

                // The main section's sign-on-file link gives the client SignOnFile function the
                // hidden field that should receive an operator ID. False is passed here, while
                // AddSearcedOperator passes true once an existing operator has been copied.
                OperatorSingonFile.Attributes.Add("onclick", "SignOnFile('" + hdfSingOnFileOperatorID.ClientID + "', false, "+ customerID.ToString() +")");
            }
        }

        /// <summary>
        /// Runs on every render, so the signed-date box stays read-only in the browser even after
        /// postbacks rebuild the page.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            // With readonly set, the browser keeps the user from typing into the box, but its
            // value is still posted back and parsed in SaveData.
            txtSignedDate.Attributes.Add("readonly", "readonly");
        }

        #region "Events"

        /// <summary>
        /// Fails validation when a customer with this first, middle and last name already exists.
        /// First and last names are trimmed, but the middle name is passed as typed.
        /// </summary>
        protected void cvDuplicateCustomerName_ServerCustomerNameValidate(object sender, ServerValidateEventArgs e)
        {
            // If Edit then pass the current user id, in other case pass 0.
            CustomerEntity entity = new CustomerEntity();
            // 0 is passed as the record to exclude from the duplicate search.
            if (entity.IsDuplicateCustomerName(txtFirstName.Text.Trim(), txtMiddleName.Text , txtLastName.Text.Trim(), 0))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Fails validation when the email is already used. customerID is passed as the record to
        /// exclude from the search.
        /// </summary>
        protected void cvDuplicateEmail_ServerValidate(object source, ServerValidateEventArgs e)
        {
            CustomerEntity entity = new CustomerEntity();
            if (entity.IsDuplicateEmail(txtEmail.Text.Trim(), customerID))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Fails validation when any customer already has this cell number. The number is put
        /// together in the same form SaveData stores, so the lookup matches stored values.
        /// </summary>
        protected void cusCustom_ServerPhoneNumberValidate(object sender, ServerValidateEventArgs e)
        {
            CustomerEntity entity = new CustomerEntity();
            // Example: area code 555, first part 123 and second part 4567 give "(555)123-4567".
            string cellnumber = "(" + txtBasicCellAreaCode.Text.Trim() + ")" + txtBasicCellPhone1.Text.Trim() + "-" + txtBasicCellPhone2.Text.Trim();
            if (entity.IsDuplicateCellNumberOfCustomer(cellnumber, 0))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Posts back when the main device type changes. Both dependent lists are rebuilt from
        /// scratch, so any style or accessory chosen earlier is dropped.
        /// </summary>
        protected void ddlOperatorDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDeviceStyle(ddlOperatorDeviceStyle, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
            // The one-argument overload reads the same ddlOperatorDeviceType, so accessories
            // follow the newly chosen type.
            BindAccessoryType(ddlAccessoryType);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Passing false means the response is not ended at once, so the rest of the page
            // lifecycle still runs before the redirect reaches the browser. The query string is
            // carried back to the search page.
            Response.Redirect("SearchCustomer.aspx" + Request.Url.Query,false);
        }

        /// <summary>
        /// One button covers two cases. If hdfOperatorID holds an existing operator's ID, that
        /// operator is copied in; otherwise an empty row is added to the repeater.
        /// </summary>
        protected void btnAddAnotherOperator_Click(object sender, EventArgs e)
        {
            // hdfOperatorID must hold an integer string. "0" means no operator has been picked.
            if (Convert.ToInt32(hdfOperatorID.Value) > 0)
            {
                AddSearcedOperator();
                // Reset to "0" so the next click adds an empty row instead of copying the same
                // operator again.
                hdfOperatorID.Value = "0";
            }
            else
            {
                AddAnotherOperator();
            }
        }

        #region Repeater events

        /// <summary>
        /// Writes one OtherOperator into its repeater row's controls. It runs for each row whenever
        /// BindAnotherOperator calls DataBind.
        /// </summary>
        protected void rptAnotherOperator_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator templates have no data item and are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                RepeaterItem item = e.Item;
                // Each row's sign-on-file link is tied to that row's own hdnOperatorID, so a
                // sign-on-file choice lands on the row it was made from.
                OtherOperator otherOperator = e.Item.DataItem as OtherOperator;

                (item.FindControl("OperatorSingonFile") as HtmlAnchor).Attributes.Add("onclick", "SignOnFile('" + (item.FindControl("hdnOperatorID") as HiddenField).ClientID + "', false, " + customerID.ToString() + ")");
                (item.FindControl("hdnOperatorID") as HiddenField).Value = otherOperator.OperatorId.ToString();
                (item.FindControl("hdnRandomID") as HiddenField).Value = otherOperator.RandomOperatorId.ToString();
                (item.FindControl("txtOperatorFirstName") as TextBox).Text = otherOperator.FirstName;
                (item.FindControl("txtOperatorLastName") as TextBox).Text = otherOperator.LastName;
                (item.FindControl("txtOperatorEmailAddress") as TextBox).Text = otherOperator.EmailId;
                (item.FindControl("otherPayorOperatorSame") as CheckBox).Checked = otherOperator.IsDefault;

                (item.FindControl("txtOperatorMiddleName") as TextBox).Text = otherOperator.MiddleName;
                (item.FindControl("txtOperatorLicenceNo") as TextBox).Text = otherOperator.LicenceNo;

                // Dates are written as MM/dd/yyyy, and GetAnotherOperatorsFromRepeater reads them
                // back with Convert.ToDateTime. A row whose date is null keeps an empty box.
                if (otherOperator.ExpiryDate.HasValue)
                    (item.FindControl("txtOperatorExpiryDate") as TextBox).Text = otherOperator.ExpiryDate.Value.ToString("MM/dd/yyyy");

                if (otherOperator.DOB.HasValue)
                    (item.FindControl("txtOperatorDOB") as TextBox).Text = otherOperator.DOB.Value.ToString("MM/dd/yyyy");

                (item.FindControl("txtOperatorCellAreaCode") as TextBox).Text = otherOperator.Cell1;
                (item.FindControl("txtOperatorCellPhone1") as TextBox).Text = otherOperator.Cell2;
                (item.FindControl("txtOperatorCellPhone2") as TextBox).Text = otherOperator.Cell3;

                (item.FindControl("txtOperatorHomeAreaCode") as TextBox).Text = otherOperator.Home1;
                (item.FindControl("txtOperatorHomePhone1") as TextBox).Text = otherOperator.Home2;
                (item.FindControl("txtOperatorHomePhone2") as TextBox).Text = otherOperator.Home3;

                (item.FindControl("ddlOperatorFeet") as DropDownList).SelectedValue = otherOperator.Feet;
                (item.FindControl("ddlOperatorInches") as DropDownList).SelectedValue = otherOperator.Inches;
                (item.FindControl("txtOperatorWeight") as TextBox).Text = otherOperator.Weight;

                // Each row gets its own device-type list from the shared deviceTypeList. The
                // stored type is selected only if this user's list contains it; otherwise the "0"
                // placeholder stays selected.
                DropDownList ddlOperatorDeviceType = item.FindControl("rptddlOperatorDeviceType") as DropDownList;
                BindDeviceType(ddlOperatorDeviceType);
                if (ddlOperatorDeviceType.Items.FindByValue(otherOperator.DeviceTypeID) != null)
                    ddlOperatorDeviceType.SelectedValue = otherOperator.DeviceTypeID;

                DropDownList ddlOperatorDeviceStyle = item.FindControl("rptddlOperatorDeviceStyle") as DropDownList;
                // Styles are loaded for the row's stored device type and not for what the dropdown
                // shows. If that type was not in the user's list, these two can differ.
                BindDeviceStyle(ddlOperatorDeviceStyle, Convert.ToInt32(otherOperator.DeviceTypeID));
                if (ddlOperatorDeviceStyle.Items.FindByValue(otherOperator.DeviceStyle) != null)
                    ddlOperatorDeviceStyle.SelectedValue = otherOperator.DeviceStyle;

                DropDownList ddlAccessoryType = item.FindControl("ddlAccessoryType") as DropDownList;
                // Accessories follow the value the row's device-type dropdown actually shows,
                // which is "0" when the stored type could not be selected.
                BindAccessoryType(ddlAccessoryType, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
                if (ddlAccessoryType.Items.FindByValue(otherOperator.AccessoryTypeID) != null)
                    ddlAccessoryType.SelectedValue = otherOperator.AccessoryTypeID;

                Button btnChangeStyleParamter = item.FindControl("btnChangeStyleParamter") as Button;
                // When the device type changes in the browser, the client handler gets this row's
                // btnChangeStyleParamter client ID, so it can act on the right row.
                ddlOperatorDeviceType.Attributes.Add("onchange", "OnStyleParamter_Change('" + btnChangeStyleParamter.ClientID + "')");

                (item.FindControl("chkSignatureOnFile") as HtmlInputCheckBox).Checked = otherOperator.IsSignOnFile;
                // The signed date is shown only when a signature is on file. Otherwise the box
                // stays empty even if a date was stored.
                if (otherOperator.IsSignOnFile)
                {
                    if (otherOperator.SignDate.HasValue)
                        (item.FindControl("txtSignedDate") as TextBox).Text = otherOperator.SignDate.Value.ToString("MM/dd/yyyy");
                }

                (item.FindControl("txtOperatorNote") as TextBox).Text = otherOperator.Note;
            }
        }

        /// <summary>
        /// Handles the ItemCommand event of the repeater control.
        /// </summary>
        /// <param name="source">The source of the event.</param>
        /// <param name="e">The <see cref="RepeaterCommandEventArgs"/> instance containing the event data.</param>
        protected void rptAnotherOperator_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // The command name is lower-cased first, so "Remove" and "remove" both match. The list
            // is rebuilt from the posted rows because the repeater does not keep its data source
            // between requests.
            if (e.CommandName.ToLower() == ("remove"))
            {
                List<OtherOperator> otherOperatorList = GetAnotherOperatorsFromRepeater();

                // Rows are matched by their per-row GUID, not by OperatorId, because every new row
                // has OperatorId 0. CommandArgument must be a GUID string or the Guid constructor
                // throws.
                OtherOperator tempOperator = otherOperatorList.Where(x => x.RandomOperatorId == new Guid(e.CommandArgument.ToString())).FirstOrDefault();

                if (tempOperator != null)
                {
                    // Only rows already saved (OperatorId above 0) are checked for equipment-order
                    // references. A row with such a reference is kept, the error is shown, and the
                    // method returns before rebinding, so the repeater stays as posted.
                    if (tempOperator.OperatorId > 0)
                    {
                        if (new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByOperatorID(tempOperator.OperatorId) != null)
                        {
                            CommonHelper.ShowMessage(MessageType.Error, "Record not deleted successfully due to it's reference in Equipment Order Detail record.", divMsg, lblMsg);
                            return;
                        }
                    }
                    // A GUID that matches no row leaves the list unchanged, and it is still
                    // rebound below.
                    otherOperatorList.Remove(tempOperator);
                }

                // Rebinding rebuilds every row through rptAnotherOperator_ItemDataBound.
                BindAnotherOperator(otherOperatorList);
            }
            else if (e.CommandName.ToLower() == ("stylechange"))
            {
                // Handles a device-type change inside a row by reloading only that row's style
                // list for the newly selected type.
                RepeaterItem item = e.Item;
                if (item != null)
                {
                    DropDownList ddlOperatorDeviceType = item.FindControl("rptddlOperatorDeviceType") as DropDownList;
                    DropDownList ddlOperatorDeviceStyle = item.FindControl("rptddlOperatorDeviceStyle") as DropDownList;
                    DropDownList ddlOperatorFeet = item.FindControl("ddlOperatorFeet") as DropDownList;
                    DropDownList ddlOperatorInches = item.FindControl("ddlOperatorInches") as DropDownList;
                    TextBox txtOperatorWeight = item.FindControl("txtOperatorWeight") as TextBox;

                    // The feet, inches and weight controls are only checked for presence. Only the
                    // style list is rebound, so the row's other values stay as posted.
                    if (ddlOperatorDeviceStyle != null && ddlOperatorFeet != null && ddlOperatorInches != null && txtOperatorWeight != null)
                    {
                        BindDeviceStyle(ddlOperatorDeviceStyle, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
                    }
                }
            }
        }

        #endregion



        /// <summary>
        /// Page.IsValid reflects every validator on the page, including the duplicate-name, email
        /// and cell-number checks above. Nothing is saved unless all pass.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
                SaveData();
        }

        #endregion

        #region "event-related methods"

        /// <summary>
        /// Copies the operator whose ID is in hdfOperatorID. If the main operator section has no
        /// last name, the operator fills that section; otherwise it is added as a new repeater row.
        /// Either way, a new operator record carrying the picked operator's sign-on-file data is
        /// saved first, and that record's ID is what SaveData later loads.
        /// </summary>
        public void AddSearcedOperator()
        {
            if (string.IsNullOrEmpty(txtOperatorLastName.Text))
            {
                // hdfOperatorID is parsed again here, so it must still hold the picked operator's
                // ID. btnAddAnotherOperator_Click resets it only after this method returns.
                Operator operatorDetail = new OperatorEntity().GetOperatorByID(Convert.ToInt32(hdfOperatorID.Value));

                if (operatorDetail != null)
                {
                    /** If defaul then create new base payor for customer and inherit from them  else create payor and inherit **/
                    hdfSingOnFileOperatorID.Value = Convert.ToString(CreateOperatorWithExistingSignOnFileData(Convert.ToInt32(hdfOperatorID.Value), true));
                    // The new record's ID is put in hdfSingOnFileOperatorID, which SaveData reads
                    // to load the default or main operator instead of creating one.
                    OperatorSingonFile.Attributes.Add("onclick", "SignOnFile('" + hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ")");

                    txtOperatorFirstName.Text = operatorDetail.FirstName;
                    txtOperatorLastName.Text = operatorDetail.LastName;
                    txtOperatorMiddleName.Text = operatorDetail.MiddleName;
                    txtOperatorLicenceNo.Text = operatorDetail.LicenceNo;
                    txtOperatorEmailAddress.Text = operatorDetail.EmailId;

                    if (operatorDetail.DOB.HasValue)
                        txtOperatorDOB.Text = operatorDetail.DOB.Value.ToString("MM/dd/yyyy");

                    if (operatorDetail.ExpiryDate.HasValue)
                        txtOperatorExpiryDate.Text = operatorDetail.ExpiryDate.Value.ToString("MM/dd/yyyy");

                    // A stored number such as "(555)123-4567" is split into area code, first part
                    // and second part. If it does not split into exactly three parts, the boxes
                    // are left as they were.
                    string[] cell = SetNumber(operatorDetail.CellNumber);
                    if (cell != null && cell.Count() == 3)
                    {
                        txtOperatorCellAreaCode.Text = cell[0];
                        txtOperatorCellPhone1.Text = cell[1];
                        txtOperatorCellPhone2.Text = cell[2];
                    }

                    string[] home = SetNumber(operatorDetail.HomeNumber);
                    if (home != null && home.Count() == 3)
                    {
                        txtOperatorHomeAreaCode.Text = home[0];
                        txtOperatorHomePhone1.Text = home[1];
                        txtOperatorHomePhone2.Text = home[2];
                    }

                    // SelectedValue is set straight from the stored height, so these dropdowns
                    // must list every stored feet and inch value.
                    ddlOperatorFeet.SelectedValue = operatorDetail.HeightFeet.ToString();
                    ddlOperatorInches.SelectedValue = operatorDetail.HeightInch.ToString();
                    txtOperatorWeight.Text = operatorDetail.Weight.ToString();

                    // The device type is selected only if this user's device-type list offers it;
                    // otherwise the current selection stays.
                    if (ddlOperatorDeviceType.Items.FindByValue(operatorDetail.DeviceTypeID.ToString()) != null)
                        ddlOperatorDeviceType.SelectedValue = operatorDetail.DeviceTypeID.ToString();

                    // Styles are reloaded for whatever type is now selected, and then the stored
                    // style is selected if that list contains it.
                    BindDeviceStyle(ddlOperatorDeviceStyle, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
                    if (ddlOperatorDeviceStyle.Items.FindByValue(operatorDetail.DeviceStyle) != null)
                        ddlOperatorDeviceStyle.SelectedValue = operatorDetail.DeviceStyle;

                    // The accessory list is not rebuilt here, so the stored accessory type is
                    // selected only if it is in the list from the last bind.
                    if (ddlAccessoryType.Items.FindByValue(operatorDetail.AccessoryTypeID.ToString()) != null)
                        ddlAccessoryType.SelectedValue = operatorDetail.AccessoryTypeID.ToString();

                    chkSignatureOnFile.Checked = operatorDetail.IsSignOnFile;

                    // As in the repeater rows, the signed date is copied only when a signature is
                    // on file.
                    if (operatorDetail.IsSignOnFile)
                    {
                        if (operatorDetail.SignedDate.HasValue)
                            txtSignedDate.Text = operatorDetail.SignedDate.Value.ToString("MM/dd/yyyy");
                    }
                    txtOperatorNote.Text = operatorDetail.Note;
                }
            }
            else
            {
                // Repeater branch: the picked operator becomes a new OtherOperator row added to
                // the rows already posted.
                Operator operatorDetail = new OperatorEntity().GetOperatorByID(Convert.ToInt32(hdfOperatorID.Value));
                List<OtherOperator> otherOperatorList = GetAnotherOperatorsFromRepeater();

                if (operatorDetail != null)
                {
                    OperatorSingonFile.Attributes.Add("onclick", "SignOnFile('" + hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ")");

                    OtherOperator newOperator = new OtherOperator();

                    // The row's OperatorId is the newly saved copy, not the picked operator. On
                    // save, GetAnotherOperator loads that copy by ID and overwrites its fields
                    // with the row's values.
                    newOperator.OperatorId = Convert.ToInt32(CreateOperatorWithExistingSignOnFileData(Convert.ToInt32(hdfOperatorID.Value), true));
                    // A new GUID gives the row an identity for the repeater's remove command.
                    newOperator.RandomOperatorId = Guid.NewGuid();
                    newOperator.FirstName = operatorDetail.FirstName;
                    newOperator.LastName = operatorDetail.LastName;
                    newOperator.MiddleName = operatorDetail.MiddleName;
                    newOperator.LicenceNo = operatorDetail.LicenceNo;

                    if (operatorDetail.ExpiryDate.HasValue)
                        newOperator.ExpiryDate = operatorDetail.ExpiryDate.Value;

                    if (operatorDetail.DOB.HasValue)
                        newOperator.DOB = operatorDetail.DOB.Value;

                    string[] cell = SetNumber(operatorDetail.CellNumber);
                    if (cell != null && cell.Count() == 3)
                    {
                        newOperator.Cell1 = cell[0];
                        newOperator.Cell2 = cell[1];
                        newOperator.Cell3 = cell[2];
                    }

                    string[] home = SetNumber(operatorDetail.HomeNumber);
                    if (home != null && home.Count() == 3)
                    {
                        newOperator.Home1 = home[0];
                        newOperator.Home2 = home[1];
                        newOperator.Home3 = home[2];
                    }

                    newOperator.Feet = operatorDetail.HeightFeet.ToString();
                    newOperator.Inches = operatorDetail.HeightInch.ToString();
                    // Null values become "" or "0" so that rptAnotherOperator_ItemDataBound finds
                    // no match, or the "0" placeholder, and GetAnotherOperator skips or clears the
                    // field instead of parsing it.
                    newOperator.Weight = (operatorDetail.Weight == null ? string.Empty : operatorDetail.Weight.Value.ToString());
                    newOperator.DeviceTypeID = (operatorDetail.DeviceTypeID == null ? "0" : operatorDetail.DeviceTypeID.ToString());
                    newOperator.DeviceStyle = (string.IsNullOrEmpty(operatorDetail.DeviceStyle) ? "" : operatorDetail.DeviceStyle);
                    newOperator.AccessoryTypeID = (operatorDetail.AccessoryTypeID == null ? "0" : operatorDetail.AccessoryTypeID.ToString());

                    newOperator.IsSignOnFile = operatorDetail.IsSignOnFile;
                    if (operatorDetail.IsSignOnFile)
                    {
                        if (operatorDetail.SignedDate.HasValue)
                            newOperator.SignDate = operatorDetail.SignedDate.Value;
                    }

                    newOperator.Note = operatorDetail.Note;

                    otherOperatorList.Add(newOperator);
                }
                // The list is rebound even when the operator was not found, which redraws the
                // posted rows unchanged.
                BindAnotherOperator(otherOperatorList);
            }
        }

        /// <summary>
        /// Saves a new operator record for the current customer (CustomerID null while customerID
        /// is 0), then calls ApplySignOnFileLocation with the new ID first and the existing
        /// operator's ID second, and returns the new ID.
        /// </summary>
        private long CreateOperatorWithExistingSignOnFileData(long existingOperatorID, bool isDefault)
        {
            long createdOperatorID = 0;

            OperatorEntity operatorEntity = new OperatorEntity();
            Operator oOperator = new Operator();
            // These name values only fill the record until SaveData, which loads it by ID and
            // writes the entered names over them.
            oOperator.LastName ="testopt";
            oOperator.FirstName = "";
            oOperator.MiddleName = "";
            oOperator.IsDefault = isDefault;
            if (customerID != 0)
                oOperator.CustomerID = customerID;
            else
                oOperator.CustomerID = null;

            // The new ID is read from the entity right after Save, so Save must fill oOperator.ID
            // before ApplySignOnFileLocation can use it.
            operatorEntity.Save(oOperator);
            createdOperatorID = oOperator.ID;

            CustomerEntity customerEntity = new CustomerEntity();
            customerEntity.ApplySignOnFileLocation(createdOperatorID, existingOperatorID);

            return createdOperatorID;
        }

        /// <summary>
        /// Clears and refills the dropdown, then puts a "Select State" item with value "0" at the
        /// top. An empty or null state list leaves only that item.
        /// </summary>
        private void BindState(DropDownList dropDown)
        {
            List<State> stateList = new StateEntity().GetAllState();

            dropDown.Items.Clear();
            if (stateList != null && stateList.Count > 0)
            {
                dropDown.DataSource = stateList;
                dropDown.DataTextField = "StateName";
                dropDown.DataValueField = "ID";
                dropDown.DataBind();
            }
            dropDown.Items.Insert(0, new ListItem("Select State", "0"));
        }

        /// <summary>
        /// Works out whether the logged-in user is a super admin or a driver and loads the device
        /// types that role and user ID may use.
        /// </summary>
        private void SetDeviceTypeList()
        {
            bool isSuperAdmin = false;
            if (Authentication.HasLoggedUserAsSuperAdmin())
                isSuperAdmin = true;
            bool isDriver = false;
            if (Authentication.HasLoggedUserAsDriver())
                isDriver = true;

            DeviceTypeEntity entity = new DeviceTypeEntity();
            deviceTypeList = entity.OperatorAccessibleDeviceList(isDriver,isSuperAdmin, Authentication.GetLoggedUserID());
        }

        /// <summary>
        /// Binds device-type names with their IDs as values and puts the "Select Device Type" item
        /// (value "0") first. With an empty list only that item remains.
        /// </summary>
        private void BindDeviceType(DropDownList deviceTypeDropdown)
        {
            if (deviceTypeList != null && deviceTypeList.Count > 0)
            {
                deviceTypeDropdown.DataSource = deviceTypeList;
                deviceTypeDropdown.DataTextField = "DeviceTypeName";
                deviceTypeDropdown.DataValueField = "ID";
                deviceTypeDropdown.DataBind();
            }
            deviceTypeDropdown.Items.Insert(0, new ListItem("Select Device Type", "0"));
        }

        /// <summary>
        /// Style names are plain strings, so each item's text and value are the same style string.
        /// The placeholder has value "0", and callers detect it by SelectedIndex 0 rather than by
        /// value.
        /// </summary>
        private void BindDeviceStyle(DropDownList deviceTypeDropdown, int deviceTypeID)
        {
            deviceTypeDropdown.Items.Clear();
            // Device type 0 is passed when nothing is selected.
            List<string> deviceStyleList = new InventoryEntity().GetAllDeviceStyleByDeviceTypeID(deviceTypeID);

            if (deviceStyleList != null && deviceStyleList.Count > 0)
            {
                deviceTypeDropdown.DataSource = deviceStyleList;
                deviceTypeDropdown.DataBind();
            }
            deviceTypeDropdown.Items.Insert(0, new ListItem("Select Device Style", "0"));
        }

        /// <summary>
        /// Fills accessoryTypeList for the main device-type dropdown without binding any dropdown.
        /// </summary>
        private void SetAccessoryTypeList()
        {
            AccessoryTypeEntity entity = new AccessoryTypeEntity();
            accessoryTypeList = entity.OperatorAccessibleAccessoryTypeList(Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
        }

        /// <summary>
        /// Reads the main section's device type, so repeater rows use the two-argument overload
        /// with their own type instead.
        /// </summary>
        private void BindAccessoryType(DropDownList accessoryTypeDropdown)
        {
            BindAccessoryType(accessoryTypeDropdown, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
        }

        /// <summary>
        /// Reloads the accessory list for the given device type on every call and rebinds the
        /// dropdown from scratch, with "Select Accessory Type" (value "0") as the first item.
        /// </summary>
        private void BindAccessoryType(DropDownList accessoryTypeDropdown, int deviceTypeID)
        {
            AccessoryTypeEntity entity = new AccessoryTypeEntity();
            accessoryTypeList = entity.OperatorAccessibleAccessoryTypeList(deviceTypeID); 
            accessoryTypeDropdown.Items.Clear();

            if (accessoryTypeList != null && accessoryTypeList.Count > 0)
            {
                accessoryTypeDropdown.DataSource = accessoryTypeList;
                accessoryTypeDropdown.DataTextField = "AccessoryTypeName";
                accessoryTypeDropdown.DataValueField = "ID";
                accessoryTypeDropdown.DataBind();
            }
            accessoryTypeDropdown.Items.Insert(0, new ListItem("Select Accessory Type", "0"));
        }

        /// <summary>
        /// Turns a stored "(AAA)BBB-CCCC" number into its three parts. Example: "(555)123-4567"
        /// becomes "555-123-4567" and splits into "555", "123", "4567". An empty or null number
        /// returns null.
        /// </summary>
        private string[] SetNumber(string number)
        {
            if (!string.IsNullOrEmpty(number))
            {
                string Num = number.Replace("(", "").Replace(")", "-");
                return Num.Split('-').ToArray<string>();
            }
            return null;
        }

        /// <summary>
        /// Adds an empty row: OperatorId 0 so saving creates a new operator, and a fresh GUID so
        /// the row can be found for removal.
        /// </summary>
        private void AddAnotherOperator()
        {
            List<OtherOperator> otherOperatorList = GetAnotherOperatorsFromRepeater();

            OtherOperator operator1 = new OtherOperator();
            operator1.OperatorId = 0;
            operator1.RandomOperatorId = System.Guid.NewGuid();
            otherOperatorList.Add(operator1);

            BindAnotherOperator(otherOperatorList);
        }

        /// <summary>
        /// DataBind runs rptAnotherOperator_ItemDataBound for each item, which rebuilds every row's
        /// controls from the list.
        /// </summary>
        private void BindAnotherOperator(List<OtherOperator> otherOperatorList)
        {
            rptAnotherOperator.DataSource = otherOperatorList;
            rptAnotherOperator.DataBind();
        }

        /// <summary>
        /// Reads every repeater row back from its posted controls into an OtherOperator, keeping
        /// row order. With no rows it returns an empty list. Each page action that changes the rows
        /// starts from this.
        /// </summary>
        private List<OtherOperator> GetAnotherOperatorsFromRepeater()
        {
            List<OtherOperator> otherOperatorList = new List<OtherOperator>();
            
            foreach (RepeaterItem item in rptAnotherOperator.Items)
            {
                OtherOperator newOperator = new OtherOperator();

                newOperator.IsDefault = (item.FindControl("otherPayorOperatorSame") as CheckBox).Checked;
                // hdnOperatorID and hdnRandomID must hold an integer and a GUID string, as written
                // by rptAnotherOperator_ItemDataBound, or parsing throws.
                newOperator.OperatorId = Convert.ToInt32((item.FindControl("hdnOperatorID") as HiddenField).Value);
                newOperator.RandomOperatorId = new Guid((item.FindControl("hdnRandomID") as HiddenField).Value);
                newOperator.FirstName = (item.FindControl("txtOperatorFirstName") as TextBox).Text;
                newOperator.LastName = (item.FindControl("txtOperatorLastName") as TextBox).Text;
                
                newOperator.MiddleName = (item.FindControl("txtOperatorMiddleName") as TextBox).Text;
                newOperator.LicenceNo = (item.FindControl("txtOperatorLicenceNo") as TextBox).Text;
                newOperator.EmailId = (item.FindControl("txtOperatorEmailAddress") as TextBox).Text; 
                
                DateTime? RDtExpDate = null;
                // An empty date box becomes null, and any other text is parsed with
                // Convert.ToDateTime.
                if (!string.IsNullOrEmpty((item.FindControl("txtOperatorExpiryDate") as TextBox).Text))
                    RDtExpDate = Convert.ToDateTime((item.FindControl("txtOperatorExpiryDate") as TextBox).Text);
                newOperator.ExpiryDate = RDtExpDate;
                 
                DateTime? RDtDateOfBirth = null;
                if (!string.IsNullOrEmpty((item.FindControl("txtOperatorDOB") as TextBox).Text))
                    RDtDateOfBirth = Convert.ToDateTime((item.FindControl("txtOperatorDOB") as TextBox).Text);
                newOperator.DOB = RDtDateOfBirth;
                
                newOperator.Cell1 = (item.FindControl("txtOperatorCellAreaCode") as TextBox).Text;
                newOperator.Cell2 = (item.FindControl("txtOperatorCellPhone1") as TextBox).Text;
                newOperator.Cell3 = (item.FindControl("txtOperatorCellPhone2") as TextBox).Text;
                 
                newOperator.Home1 = (item.FindControl("txtOperatorHomeAreaCode") as TextBox).Text;
                newOperator.Home2 = (item.FindControl("txtOperatorHomePhone1") as TextBox).Text;
                newOperator.Home3 = (item.FindControl("txtOperatorHomePhone2") as TextBox).Text; 
                
                newOperator.Feet = (item.FindControl("ddlOperatorFeet") as DropDownList).SelectedValue;
                newOperator.Inches = (item.FindControl("ddlOperatorInches") as DropDownList).SelectedValue;
                newOperator.Weight = (item.FindControl("txtOperatorWeight") as TextBox).Text;

                newOperator.DeviceTypeID = (item.FindControl("rptddlOperatorDeviceType") as DropDownList).SelectedValue;
                DropDownList ddlDeviceStyle = item.FindControl("rptddlOperatorDeviceStyle") as DropDownList;
                // The style placeholder at index 0 becomes an empty string, which
                // GetAnotherOperator stores as null.
                newOperator.DeviceStyle = (ddlDeviceStyle.SelectedIndex == 0 ? "" : ddlDeviceStyle.SelectedValue);
                newOperator.AccessoryTypeID = (item.FindControl("ddlAccessoryType") as DropDownList).SelectedValue;
                
                newOperator.IsSignOnFile = (item.FindControl("chkSignatureOnFile") as HtmlInputCheckBox).Checked;
                DateTime? RDtSignDate = null; 
                if (!string.IsNullOrEmpty((item.FindControl("txtSignedDate") as TextBox).Text))
                    RDtSignDate = Convert.ToDateTime((item.FindControl("txtSignedDate") as TextBox).Text);
                newOperator.SignDate = RDtSignDate;

                newOperator.Note = (item.FindControl("txtOperatorNote") as TextBox).Text;
                
                otherOperatorList.Add(newOperator);
            }
            return otherOperatorList;
        }

        /// <summary>
        /// Builds the customer from the form, decides which operator is the default, and saves the
        /// customer and operators together. If more than one default operator is marked, it shows a
        /// message and saves nothing.
        /// </summary>
        private void SaveData()
        {
            CustomerEntity CustomerEntity = new CustomerEntity();
            Customer newCustomer = CustomerEntity.Create();

            newCustomer.CreatedBy = Authentication.GetLoggedUserID();
            newCustomer.FirstName = txtFirstName.Text.Trim();
            newCustomer.LastName = txtLastName.Text.Trim();
            newCustomer.MiddleName = txtMiddleName.Text.Trim();
            newCustomer.LicenceNo = txtLicenceNo.Text.Trim();

            // The licence expiry is kept only when both an expiry date and a licence number are
            // entered.
            if (string.IsNullOrEmpty(txtExpiryDate.Text) || string.IsNullOrEmpty(txtLicenceNo.Text))
                newCustomer.ExpiryDate = null;
            else
                newCustomer.ExpiryDate = Convert.ToDateTime(txtExpiryDate.Text);

            if (string.IsNullOrEmpty(txtDOB.Text))
                newCustomer.DOB = null;
            else
                newCustomer.DOB = Convert.ToDateTime(txtDOB.Text);

            // A phone number is stored only when all three parts are filled in, formatted like
            // "(555)123-4567". Otherwise the property keeps whatever Create gave it.
            if (txtBasicCellAreaCode.Text.Length > 0 && txtBasicCellPhone1.Text.Length > 0 && txtBasicCellPhone2.Text.Length > 0)
            {
                newCustomer.CellNumber = "(" + txtBasicCellAreaCode.Text.Trim() + ")" + txtBasicCellPhone1.Text.Trim() + "-" + txtBasicCellPhone2.Text.Trim();
            }

            if (txtBasicHomeAreaCode.Text.Length > 0 && txtBasicHomePhone1.Text.Length > 0 && txtBasicHomePhone2.Text.Length > 0)
            {
                newCustomer.HomeNumber = "(" + txtBasicHomeAreaCode.Text.Trim() + ")" + txtBasicHomePhone1.Text.Trim() + "-" + txtBasicHomePhone2.Text.Trim();
            }

            newCustomer.EmailAddress = txtEmail.Text.Trim();
            newCustomer.IsSendEmail = chkDntEmail.Checked;
            newCustomer.BillAddress1 = txtBillingAddress1.Text.Trim();
            newCustomer.BillAddress2 = txtBillingAddress2.Text.Trim();
            newCustomer.BillCity = txtBillingCity.Text.Trim();

            // When the chosen billing country equals CommonHelper.country (case-insensitive), the
            // state comes from the state list and the free-text state is cleared. For any other
            // country, the free-text state and country boxes are used and the state ID is null.
            if (ddlOtherBillCountry.SelectedValue.ToLower() == LANVOLIO.UI.Helper.CommonHelper.country.ToLower())
            {
                newCustomer.OtherBillCountry = ddlOtherBillCountry.SelectedValue;
                newCustomer.OtherBillState = null;
                // "0" is the "Select State" placeholder from BindState and means no state.
                if (ddlBillingState.SelectedValue == "0")
                {
                    newCustomer.BillStateID = null;
                }
                else
                {
                    newCustomer.BillStateID = Convert.ToInt32(ddlBillingState.SelectedValue);
                }
            }
            else
            {
                newCustomer.OtherBillState = txtOtherBillState.Text.Trim();
                newCustomer.OtherBillCountry = txtOtherBillCountry.Text.Trim();
                newCustomer.BillStateID = null;
            }

            newCustomer.BillZip = txtBillingZip.Text.Trim();
            newCustomer.ShipAddress1 = txtShippingAddress1.Text.Trim();
            newCustomer.ShipAddress2 = txtShippingAddress2.Text.Trim();
            newCustomer.ShipCity = txtShippingCity.Text.Trim();

            // Shipping follows the same country rule as billing, using its own dropdown and text
            // boxes.
            if (ddlOtherShipCountry.SelectedValue.ToLower() == LANVOLIO.UI.Helper.CommonHelper.country.ToLower())
            {
                newCustomer.OtherShipCountry = ddlOtherShipCountry.SelectedValue;
                newCustomer.OtherShipState = null;
                if (ddlShippingState.SelectedValue == "0")
                {
                    newCustomer.ShipStateID = null;
                }
                else
                {
                    newCustomer.ShipStateID = Convert.ToInt32(ddlShippingState.SelectedValue);
                }
            }
            else
            {
                newCustomer.OtherShipCountry = txtOtherShipCountry.Text.Trim();
                newCustomer.OtherShipState = txtOtherShipState.Text.Trim();
                newCustomer.ShipStateID = null;
            }

            newCustomer.ShipZip = txtShippingZip.Text.Trim();

            newCustomer.Note = txtNote.Text;

            newCustomer.AlterFirstName = txtAlternateFirstName.Text.Trim();
            newCustomer.AlterLastName = txtAlternateLastName.Text.Trim();

            if (txtAlternateCellAreaCode.Text.Length > 0 && txtAlternateCellPhone1.Text.Length > 0 && txtAlternateCellPhone2.Text.Length > 0)
            {
                newCustomer.AlterCellNumber = "(" + txtAlternateCellAreaCode.Text.Trim() + ")" + txtAlternateCellPhone1.Text.Trim() + "-" + txtAlternateCellPhone2.Text.Trim();
            }

            if (txtAlternateHomeAreaCode.Text.Length > 0 && txtAlternateHomePhone1.Text.Length > 0 && txtAlternateHomePhone2.Text.Length > 0)
            {
                newCustomer.AlterHomeNumber = "(" + txtAlternateHomeAreaCode.Text.Trim() + ")" + txtAlternateHomePhone1.Text.Trim() + "-" + txtAlternateHomePhone2.Text.Trim();
            }

            // The customer gets a generated password: up to two letters of the first name, up to
            // two of the last name, a GUID as 32 hex digits, and a fixed suffix.
            string month = "12#";
            string operatorfname = txtFirstName.Text.Length >= 2 ? txtFirstName.Text.Substring(0, 2) : txtFirstName.Text;
            string operatorlname = txtLastName.Text.Length >= 2 ? txtLastName.Text.Substring(0, 2) : txtLastName.Text;
            // Empty names are replaced by fixed letters so the password prefix always has content.
            // Example: "Anna" and "Lee" give "An" + "Le" + 32 hex digits + the suffix.
            if (operatorfname == "") operatorfname = "AB";
            if (operatorlname == "") operatorlname = "YZ";

            string password1 = operatorfname + operatorlname + Guid.NewGuid().ToString("N") + month;

            // Only the AES-encrypted form is stored on the customer, using the helper with a key
            // read from the "sharedSecret" config value.
            newCustomer.Password = Cryptography.EncryptStringAES(password1, CommonLogic.GetConfigValue("sharedSecret"));

            OperatorEntity operatorEntity = new OperatorEntity();
            Operator defaultOperator;

            // A non-zero hidden ID means AddSearcedOperator already saved an operator record for
            // the main section, so that record is loaded and updated. Otherwise a new operator is
            // created.
            if (Convert.ToString(hdfSingOnFileOperatorID.ClientID) != "" && Convert.ToString(hdfSingOnFileOperatorID.Value) != "0")
            {
                defaultOperator = operatorEntity.GetOperatorByID(Convert.ToInt32(hdfSingOnFileOperatorID.Value));
            }
            else
            {
                defaultOperator = operatorEntity.Create();
            }

            // Repeater rows become Operator entities. Existing rows are loaded by ID and new ones
            // are created, all with CustomerID 0 at this point.
            List<Operator> otherOperatorList = GetAnotherOperator(0);
            // Counts default operators among the repeater rows. A checked payorOperatorSame box
            // adds one more, because it makes the main section a default too.
            int defaultOperatorCount = otherOperatorList.Where(x => x.IsDefault == true).Count();

            if (payorOperatorSame.Checked)
                defaultOperatorCount++;

            // Example: one repeater row marked default plus payorOperatorSame checked gives a
            // count of 2, so the message is shown and nothing is saved.
            if (defaultOperatorCount > 1)
            {
                CommonHelper.ShowMessage(MessageType.Info, "Customer should only have one default operator.", divMsg, lblMsg);
            }
            else
            {
                // The main operator section becomes the default operator, with its fields copied
                // in and IsDefault set to true.
                if (payorOperatorSame.Checked)
                {
                    defaultOperator.FirstName = txtOperatorFirstName.Text.Trim();
                    defaultOperator.LastName = txtOperatorLastName.Text.Trim();
                    defaultOperator.MiddleName = txtOperatorMiddleName.Text.Trim();
                    defaultOperator.LicenceNo = txtOperatorLicenceNo.Text.Trim();
                    defaultOperator.EmailId = txtOperatorEmailAddress.Text.Trim();

                    // As for the customer, the expiry is kept only when a licence number is
                    // entered too.
                    if (string.IsNullOrEmpty(txtOperatorExpiryDate.Text) || string.IsNullOrEmpty(txtOperatorLicenceNo.Text))
                        defaultOperator.ExpiryDate = null;
                    else
                        defaultOperator.ExpiryDate = Convert.ToDateTime(txtOperatorExpiryDate.Text);

                    if (string.IsNullOrEmpty(txtOperatorDOB.Text))
                        defaultOperator.DOB = null;
                    else
                        defaultOperator.DOB = Convert.ToDateTime(txtOperatorDOB.Text);

                    defaultOperator.CustomerID = customerID;
                    defaultOperator.IsDefault = true;

                    if (txtOperatorCellAreaCode.Text.Length > 0 && txtOperatorCellPhone1.Text.Length > 0 && txtOperatorCellPhone2.Text.Length > 0)
                    {
                        defaultOperator.CellNumber = "(" + txtOperatorCellAreaCode.Text.Trim() + ")" + txtOperatorCellPhone1.Text.Trim() + "-" + txtOperatorCellPhone2.Text.Trim();
                    }

                    if (txtOperatorHomeAreaCode.Text.Length > 0 && txtOperatorHomePhone1.Text.Length > 0 && txtOperatorHomePhone2.Text.Length > 0)
                    {
                        defaultOperator.HomeNumber = "(" + txtOperatorHomeAreaCode.Text.Trim() + ")" + txtOperatorHomePhone1.Text.Trim() + "-" + txtOperatorHomePhone2.Text.Trim();
                    }

                    // The feet and inch dropdowns must post integer values, since they are parsed
                    // without a fallback.
                    defaultOperator.HeightFeet = Convert.ToInt32(ddlOperatorFeet.SelectedValue);
                    defaultOperator.HeightInch = Convert.ToInt32(ddlOperatorInches.SelectedValue);

                    if (txtOperatorWeight.Text.Trim() == string.Empty)
                        defaultOperator.Weight = null;
                    else
                        defaultOperator.Weight = Convert.ToInt32(txtOperatorWeight.Text.Trim());

                    // "0" is the device-type placeholder from BindDeviceType and is stored as
                    // null. Accessory type follows the same rule below.
                    if (ddlOperatorDeviceType.SelectedValue == "0")
                        defaultOperator.DeviceTypeID = null;
                    else
                        defaultOperator.DeviceTypeID = Convert.ToInt32(ddlOperatorDeviceType.SelectedValue);

                    // The style placeholder is found by index, because style items use the style
                    // text as their value.
                    defaultOperator.DeviceStyle = (ddlOperatorDeviceStyle.SelectedIndex == 0 ? null : ddlOperatorDeviceStyle.SelectedValue);

                    if (ddlAccessoryType.SelectedValue == "0")
                        defaultOperator.AccessoryTypeID = null;
                    else
                        defaultOperator.AccessoryTypeID = Convert.ToInt32(ddlAccessoryType.SelectedValue);

                    defaultOperator.IsSignOnFile = chkSignatureOnFile.Checked;
                    // The signed date is kept only when a signature is on file and a date was
                    // entered; otherwise it is cleared.
                    if (defaultOperator.IsSignOnFile && !string.IsNullOrEmpty(txtSignedDate.Text))
                        defaultOperator.SignedDate = Convert.ToDateTime(txtSignedDate.Text);
                    else
                        defaultOperator.SignedDate = null;

                    defaultOperator.Note = txtOperatorNote.Text;
                }
                else
                {
                    // First updat ethe data of default operator since they have 
                    // data in repeater and not in fields
                    Operator defaultPayor = otherOperatorList.Where(x => x.IsDefault).FirstOrDefault();

                    // If no repeater row is marked default, defaultOperator stays the record
                    // loaded from the hidden ID or created above, and the main section is saved as
                    // a separate operator.
                    if (defaultPayor != null)
                    {
                        defaultOperator = defaultPayor;
                    }
                    // Get other operator list and remove the default operator from that lst
                    otherOperatorList = otherOperatorList.Where(x => !x.IsDefault).ToList();

                    Operator signOnFileOperator = new Operator();
                    // hdfSingOnFileOperatorID must hold an integer. When it matches no operator, a
                    // new Operator object is used, so the main section is still saved.
                    signOnFileOperator = new OperatorEntity().GetOperatorByID(Convert.ToInt32(hdfSingOnFileOperatorID.Value));
                    if (signOnFileOperator == null)
                        signOnFileOperator = new Operator();

                    signOnFileOperator.FirstName = txtOperatorFirstName.Text.Trim();
                    signOnFileOperator.LastName = txtOperatorLastName.Text.Trim();
                    signOnFileOperator.MiddleName = txtOperatorMiddleName.Text.Trim();
                    signOnFileOperator.LicenceNo = txtOperatorLicenceNo.Text.Trim();
                    signOnFileOperator.EmailId = txtOperatorEmailAddress.Text;

                    if (string.IsNullOrEmpty(txtOperatorExpiryDate.Text) || string.IsNullOrEmpty(txtOperatorLicenceNo.Text))
                        signOnFileOperator.ExpiryDate = null;
                    else
                        signOnFileOperator.ExpiryDate = Convert.ToDateTime(txtOperatorExpiryDate.Text);

                    if (string.IsNullOrEmpty(txtOperatorDOB.Text))
                        signOnFileOperator.DOB = null;
                    else
                        signOnFileOperator.DOB = Convert.ToDateTime(txtOperatorDOB.Text);

                    signOnFileOperator.CustomerID = customerID;
                    // In this branch the main section is always stored as a non-default operator.
                    signOnFileOperator.IsDefault = false;

                    if (txtOperatorCellAreaCode.Text.Length > 0 && txtOperatorCellPhone1.Text.Length > 0 && txtOperatorCellPhone2.Text.Length > 0)
                    {
                        signOnFileOperator.CellNumber = "(" + txtOperatorCellAreaCode.Text.Trim() + ")" + txtOperatorCellPhone1.Text.Trim() + "-" + txtOperatorCellPhone2.Text.Trim();
                    }

                    if (txtOperatorHomeAreaCode.Text.Length > 0 && txtOperatorHomePhone1.Text.Length > 0 && txtOperatorHomePhone2.Text.Length > 0)
                    {
                        signOnFileOperator.HomeNumber = "(" + txtOperatorHomeAreaCode.Text.Trim() + ")" + txtOperatorHomePhone1.Text.Trim() + "-" + txtOperatorHomePhone2.Text.Trim();
                    }

                    signOnFileOperator.HeightFeet = Convert.ToInt32(ddlOperatorFeet.SelectedValue);
                    signOnFileOperator.HeightInch = Convert.ToInt32(ddlOperatorInches.SelectedValue);

                    if (txtOperatorWeight.Text.Trim() == string.Empty)
                        signOnFileOperator.Weight = null;
                    else
                        signOnFileOperator.Weight = Convert.ToInt32(txtOperatorWeight.Text.Trim());

                    if (ddlOperatorDeviceType.SelectedValue == "0")
                        signOnFileOperator.DeviceTypeID = null;
                    else
                        signOnFileOperator.DeviceTypeID = Convert.ToInt32(ddlOperatorDeviceType.SelectedValue);

                    signOnFileOperator.DeviceStyle = (ddlOperatorDeviceStyle.SelectedIndex == 0 ? null : ddlOperatorDeviceStyle.SelectedValue);

                    if (ddlAccessoryType.SelectedValue == "0")
                        signOnFileOperator.AccessoryTypeID = null;
                    else
                        signOnFileOperator.AccessoryTypeID = Convert.ToInt32(ddlAccessoryType.SelectedValue);

                    signOnFileOperator.IsSignOnFile = chkSignatureOnFile.Checked;
                    if (signOnFileOperator.IsSignOnFile && !string.IsNullOrEmpty(txtSignedDate.Text))
                        signOnFileOperator.SignedDate = Convert.ToDateTime(txtSignedDate.Text);
                    else
                        signOnFileOperator.SignedDate = null;

                    signOnFileOperator.Note = txtOperatorNote.Text;

                    // The main section's operator is saved along with the other repeater
                    // operators.
                    otherOperatorList.Add(signOnFileOperator);

                }

                try
                {
                    // The customer, the default operator and the other operators are passed in one
                    // call. The new customer's ID is read right after, so the save must fill
                    // newCustomer.ID.
                    CustomerEntity.SaveCustomerWithOperator(newCustomer, defaultOperator, otherOperatorList);

                    // On success the client script calls closeWindow with the new customer's ID
                    // once the document is ready.
                    ClientScript.RegisterClientScriptBlock(GetType(), "cloase",
                               "jQuery(document).ready(function () {closeWindow(" + newCustomer.ID.ToString() + "); });", true);
                }
                catch (Exception ex)
                {
                    // Any exception from the save is shown to the user with its message, and the
                    // page stays open.
                    CommonHelper.ShowMessage(MessageType.Error, "Error at save record : " + ex.Message, divMsg, lblMsg);
                }
            }
        }

        /// <summary>
        /// Turns the posted repeater rows into Operator entities with the given customer ID. Rows
        /// with an OperatorId are loaded from storage first, so columns the row does not set keep
        /// their stored values.
        /// </summary>
        private List<Operator> GetAnotherOperator(long customerid)
        {
            List<OtherOperator> otherOperatorList = GetAnotherOperatorsFromRepeater();
            List<Operator> operatorList = new List<Operator>();

            OperatorEntity _operatorEntity = new OperatorEntity();
            foreach (OtherOperator item in otherOperatorList)
            {
                Operator newOperatorData = null;
                if (item.OperatorId > 0)
                {
                    newOperatorData = _operatorEntity.GetOperatorByID(item.OperatorId);
                }
                else
                {
                    newOperatorData = _operatorEntity.Create();
                }
                // For new rows this sets ID to 0, which leaves creating the record to the save
                // call.
                newOperatorData.ID = item.OperatorId;

                newOperatorData.CustomerID = customerid;
                newOperatorData.IsDefault = item.IsDefault;
                newOperatorData.FirstName = item.FirstName;
                newOperatorData.LastName = item.LastName;
                newOperatorData.MiddleName = item.MiddleName;
                newOperatorData.LicenceNo = item.LicenceNo;
                newOperatorData.EmailId = item.EmailId;

                // Dates, phone numbers, weight and a blank device type or accessory type are set
                // only when the row has a value. Otherwise a loaded operator keeps its stored
                // value.
                if (item.ExpiryDate.HasValue)
                    newOperatorData.ExpiryDate = item.ExpiryDate.Value;

                if (item.DOB.HasValue)
                    newOperatorData.DOB = item.DOB.Value;

                // A number is rebuilt only when all three parts are non-empty, giving the same
                // "(AAA)BBB-CCCC" form SaveData uses.
                if (item.Cell1.Length > 0 && item.Cell2.Length > 0 && item.Cell3.Length > 0)
                {
                    newOperatorData.CellNumber = "(" + item.Cell1 + ")" + item.Cell2 + "-" + item.Cell3;
                }

                if (item.Home1.Length > 0 && item.Home2.Length > 0 && item.Home3.Length > 0)
                {
                    newOperatorData.HomeNumber = "(" + item.Home1 + ")" + item.Home2 + "-" + item.Home3;
                }

                // Feet and inches come from dropdown values and must parse as integers.
                newOperatorData.HeightFeet = Convert.ToInt32(item.Feet);
                newOperatorData.HeightInch = Convert.ToInt32(item.Inches);
                if (item.Weight.Trim() != string.Empty)
                {
                    newOperatorData.Weight = Convert.ToInt32(item.Weight);
                }

                // An empty string leaves the loaded value as it is, "0" (the placeholder) clears
                // it to null, and any other value is parsed as an ID.
                if (item.DeviceTypeID != string.Empty && item.DeviceTypeID != "0")
                {
                    newOperatorData.DeviceTypeID = Convert.ToInt32(item.DeviceTypeID);
                }
                else if (item.DeviceTypeID == "0")
                    newOperatorData.DeviceTypeID = null;
                // The empty style from the placeholder is stored as null.
                newOperatorData.DeviceStyle = (string.IsNullOrEmpty(item.DeviceStyle) ? null : item.DeviceStyle);
                if (item.AccessoryTypeID != string.Empty && item.AccessoryTypeID != "0")
                {
                    newOperatorData.AccessoryTypeID = Convert.ToInt32(item.AccessoryTypeID);
                }
                else if (item.AccessoryTypeID == "0")
                    newOperatorData.AccessoryTypeID = null;
                newOperatorData.IsSignOnFile = item.IsSignOnFile;

                // The signed date is set only when the row has a signature on file and a date.
                // Otherwise a loaded operator keeps its stored date.
                if (item.IsSignOnFile)
                {
                    if (item.SignDate.HasValue)
                        newOperatorData.SignedDate = item.SignDate.Value;
                }

                newOperatorData.Note = item.Note;

                operatorList.Add(newOperatorData);
            }

            return (operatorList);
        }

        #region AutoComplete
        /// <summary>
        /// A static page method that client script can call without a postback. It returns the
        /// customer last names that CustomerEntity finds for the typed text.
        /// </summary>
        [WebMethod]
        public static List<string> BindAutoCompleteLastName(string searchText)
        {
            return new CustomerEntity().GetCustomerLastNameSearchText(searchText);
        }
        #endregion
        #endregion
    }
}
