/*
 * Drives a Web Forms page that creates or edits a customer together with its operators, card list
 * and documents; a positive id in the query string selects edit mode, otherwise the page adds a
 * new record. The first request binds the dropdowns, fills the main operator section and the
 * additional-operator repeater, and in edit mode loads the customer, its saved documents and its
 * cards. Between postbacks, unsaved operator rows live only in the repeater's controls and are
 * read back by GetAnotherOperatorsFromRepeater, while documents live in a session list keyed by a
 * GUID held in view state. SaveData writes the customer, then the operators, then the documents,
 * then updates the gateway profile, and an export builds an HTML profile for PDF output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Text.RegularExpressions;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using System.IO;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using Microsoft.Win32;
namespace LANVOLIO.UI
{
    /// <summary>
    /// Add Customer: This class contain methods to add new customers
    /// </summary>
    public partial class AddCustomer : System.Web.UI.Page
    {
        /// <summary>
        /// logger is used to create the Log Entry in text file.
        /// </summary>
        public static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Environment.MachineName);

        /// <summary>
        /// Declare Variable customerID for add/edit mode
        /// </summary>
        private long customerID; //0 for add, >0 for edit mode

        /// <summary>
        /// Device types the logged-in user may pick. SetDeviceTypeList rebuilds it on every
        /// request, postbacks included, because the field is not persisted and repeater rows
        /// rebound during a postback call BindDeviceType, which reads this list.
        /// </summary>
        private List<OperatorAccessibleDeviceList> deviceTypeList;
        /// <summary>
        /// Holds whatever the most recent BindAccessoryType call fetched, so its content depends on
        /// which dropdown was bound last; within this page it is only read inside BindAccessoryType
        /// itself.
        /// </summary>
        private List<OperatorAccessibleAccessoryTypeList> accessoryTypeList;
        /// <summary>
        /// Working set of customer documents: saved ones added by BindData and new uploads, each
        /// with a page-local Id. On postbacks Page_Load replaces this empty default with the list
        /// kept in session, so uploads and delete flags survive until SaveDocumentToDB writes them.
        /// </summary>
        private List<OtherDocument> otherDocument = new List<OtherDocument>();

        /// <summary>
        /// Page Load Event for bind 
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden at the start of every request, so a message shown on an earlier postback does
            // not linger unless a handler in this request shows one again.
            divMsg.Visible = false;
            // customerID is re-read on every request, since the page does not keep it between
            // postbacks. A missing id leaves it at 0, which is add mode, and a non-numeric id
            // makes Convert.ToInt32 throw.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                customerID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }
            // The session key joins a fixed prefix with a GUID stored in view state on first load,
            // so each open copy of the page keeps its own document list. The type test also covers
            // a missing or expired session entry, in which case the empty list from the field
            // initializer is kept.
            if (Page.IsPostBack && Session["OtherDocument_" + Convert.ToString(ViewState["OtherDocumentKey"])] is List<OtherDocument>)
            {
                otherDocument = (List<OtherDocument>)Session["OtherDocument_" + Convert.ToString(ViewState["OtherDocumentKey"])];
            }
            // Runs before the first-load block and before any repeater rebinding on postbacks,
            // because BindDeviceType reads deviceTypeList and only adds the placeholder when the
            // list is null or empty.
            SetDeviceTypeList();
            // Set on every request so the client-side UploadFile handler is present on the file
            // input in each render, including renders after a postback.
            fileUploadDocument.Attributes["onchange"] = "UploadFile(this)";
            if (!Page.IsPostBack)
            {
                // Prefills the last name from the SearchText query value; the duplicate-name
                // validator later checks it like any typed name.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("SearchText")))
                {
                    txtLastName.Text = CommonLogic.QueryString("SearchText");
                }

                // Both state lists are filled before BindData runs, because BindData selects the
                // stored state by its ID and that value has to be in the list to be selected.
                BindState(ddlBillingState);
                BindState(ddlShippingState);

                // Device type, style and accessory dropdowns are filled before SetAllOtherOperator
                // and BindData set their SelectedValue. Style and accessory start from device type
                // 0, so they hold whatever the lookups return for 0 plus the placeholder.
                BindDeviceType(ddlOperatorDeviceType);
                BindDeviceStyle(ddlOperatorDeviceStyle, 0);
                BindAccessoryType(ddlAccessoryType, 0);
                divCreditCardInformation.Visible = true;

                // Admins get the delete column header and the add-card row;
                // rptCreditCardInformation_ItemDataBound applies the same role test to each row's
                // delete cell, so header and cells stay aligned.
                if (Helper.Authentication.HasLoggedUserAsSuperAdmin() || Helper.Authentication.HasLoggedUserAsSiteAdmin())
                {
                    tdDeleteCreditHeader.Visible = true;
                    trAddNewCreditCard.Visible = true;
                }
                // A fresh list is placed in session under a new GUID key before BindData appends
                // the saved documents to this same list object, so later postbacks read them back
                // through the key kept in view state.
                otherDocument = new List<OtherDocument>();
                ViewState["OtherDocumentKey"] = Guid.NewGuid().ToString();
                Session["OtherDocument_" + Convert.ToString(ViewState["OtherDocumentKey"])] = otherDocument;


                // Runs in both modes and before BindData; in add mode customerID is 0, so the
                // operator lookups are made for customer 0 and the repeater is bound with whatever
                // they return.
                SetAllOtherOperator();
                if (customerID > 0)
                {
                    // Export is offered only for a saved customer. BindData must run before the
                    // three onclick strings below, because they embed the first and last names it
                    // writes into the text boxes.
                    btnExport.Visible = true;
                    BindData();
                    // Names go through JavaScriptStringEncode because they sit inside
                    // single-quoted JavaScript literals; a name containing an apostrophe would
                    // otherwise end the literal early and break the handler.
                    CustomerElectronicAttestation.Attributes.Add("onclick", "ElectronicAttestationOnFile(0, false, " + customerID.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(this.txtFirstName.Text) + "','" + HttpUtility.JavaScriptStringEncode(this.txtLastName.Text) + "')");
                    CustomerOrderNotificationLog.Attributes.Add("onclick", "OrderNotificationLog(0, false, " + customerID.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(this.txtFirstName.Text) + "','" + HttpUtility.JavaScriptStringEncode(this.txtLastName.Text) + "')");
                    CustomerBlacklistLog.Attributes.Add("onclick", "BlackListLog(0, false, " + customerID.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(this.txtFirstName.Text) + "','" + HttpUtility.JavaScriptStringEncode(this.txtLastName.Text) + "')");
                    // The add-card link carries the customer ID, and BindCustomerCreditCardDetail
                    // then lists the cards already stored for that ID.
                    lnkAddCreditCardlink.HRef = "AddCustomerCreditCard.aspx?id=" + customerID.ToString();
                    BindCustomerCreditCardDetail();
                    this.lblHeader.Text = "Edit Payor and/or Comp Recipient";
                    this.Title = "Edit Payor and/or Comp Recipient";

                }
                else
                {
                    // In add mode there is no customer yet, so the add-card link targets ID 0 and
                    // the operator links pass the hidden operator field's client ID. The name
                    // arguments come from text boxes that are empty at this point, apart from a
                    // last name prefilled from SearchText.
                    ElectronicAttestationonFile.Visible = true;
                    lnkAddCreditCardlink.HRef = "AddCustomerCreditCard.aspx?id=0";
                    lblHeader.Text = "Add Payor and/or Comp Recipient";
                    Title = "Add Payor and/or Comp Recipient";
                    // These replace the onclick values that SetAllOtherOperator set for the main
                    // operator section, passing true and the client ID of hdfSingOnFileOperatorID
                    // instead of a fixed operator ID.
                    OperatorSingonFile.Attributes.Add("onclick", "SignOnFile('" + this.hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ")");
                    ElectronicAttestationonFile.Attributes.Add("onclick", "ElectronicAttestationOnFile('" + hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(this.txtFirstName.Text) + "','" + HttpUtility.JavaScriptStringEncode(this.txtLastName.Text) + "')");
                    OperatorOrderNotificationLog.Attributes.Add("onclick", "OrderNotificationLog('" + hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(this.txtFirstName.Text) + "','" + HttpUtility.JavaScriptStringEncode(this.txtLastName.Text) + "')");
                    btnAddOccupant.Attributes.Add("onclick", "OpenOccupantBox('" + this.hdfSingOnFileOperatorID.ClientID + "','" + HttpUtility.JavaScriptStringEncode(this.txtOperatorFirstName.Text) + "','" + HttpUtility.JavaScriptStringEncode(this.txtOperatorLastName.Text) + "' , '" + customerID.ToString() + "')");
                }
                // The return address is URL-decoded and kept only when CommonHelper.IsLocalUrl
                // accepts it; otherwise it becomes empty, so Back and Reset call RedirectURL with
                // an empty string.
                string urlplitReturn = string.Empty;
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    urlplitReturn = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (!CommonHelper.IsLocalUrl(urlplitReturn))
                    {
                        urlplitReturn = string.Empty;
                    }
                }

                // The address is encoded for a single-quoted JavaScript literal before it goes
                // into OnClientClick, and the trailing return false keeps both buttons from
                // posting the form.
                string encodedReturnUrl = HttpUtility.JavaScriptStringEncode(urlplitReturn);
                btnBack.OnClientClick = " RedirectURL('" + encodedReturnUrl + "'); return false;";
                btnReset.OnClientClick = " RedirectURL('" + encodedReturnUrl + "'); return false;";
            }
        }

        ///// <summary>
        ///// Here we are using PreRender event to avoid issue in ModalPopuppup extender. When clicking on calendar, Modal popup close issue will happen. So Using this event will avoid issue on modal popup.
        ///// </summary>
        ///// <param name="sender">The sender.</param>
        ///// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            // The readonly attribute is added through Attributes rather than the TextBox.ReadOnly
            // property. With the property set, ASP.NET ignores the posted value; the attribute
            // alone still lets the browser submit a date filled in by client script.
            txtSignedDate.Attributes.Add("readonly", "readonly");
        }

        /// <summary>
        /// cusCustom_ServerPhoneNumberValidate Event to check phone number is duplicate in customer
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.ServerValidateEventArgs"/> instance containing the event data.</param>
        protected void cusCustom_ServerPhoneNumberValidate(object sender, ServerValidateEventArgs e)
        {
            // The number is assembled in the same (area)prefix-line form that SaveData stores, so
            // parts 123, 456 and 7890 become (123)456-7890 and the duplicate check compares like
            // with like. customerID is 0 in add mode.
            CustomerEntity customerEntity = new CustomerEntity();
            string phone = "(" + txtBasicCellAreaCode.Text.Trim() + ")" + txtBasicCellPhone1.Text.Trim() + '-' + txtBasicCellPhone2.Text.Trim();
            if (customerEntity.IsDuplicateCellNumberOfCustomer(phone, customerID))
            {
                e.IsValid = false;
                return;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnRefreshCreditCardData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnRefreshCreditCardData_Click(object sender, EventArgs e)
        {
            // Shows the fixed success text and reloads the card list from storage; it does not
            // itself check that a card was added.
            CommonHelper.ShowMessage(MessageType.Success, "Credit Card Record Added successfully.", divMsg, lblMsg);
            BindCustomerCreditCardDetail();
        }

        /// <summary>
        /// ItemDataBound Event on Repeater to Edit/Delete Permission
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.RepeaterItemEventArgs"/> instance containing the event data.</param>
        protected void rptCreditCardInformation_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            RepeaterItem item = e.Item;
            // Header, footer and separator items carry no data item, so only item and alternating
            // rows are filled.
            if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
            {
                if (item.DataItem is AuthorizedPaymentProfile)
                {
                    AuthorizedPaymentProfile authorizedPaymentProfile = (item.DataItem as AuthorizedPaymentProfile);
                    // Builds a comma-separated address and skips empty parts: Address1 '12 Main
                    // St', empty Address2, City 'Springfield', no state and Zip '12345' give '12
                    // Main St, Springfield, 12345'. The state name is read only when StateID is
                    // above 0.
                    string address = string.Empty;
                    address = authorizedPaymentProfile.Address1;
                    address = ConcatAddressField(address, authorizedPaymentProfile.Address2);
                    address = ConcatAddressField(address, authorizedPaymentProfile.City);
                    address = ConcatAddressField(address, authorizedPaymentProfile.StateID.HasValue && authorizedPaymentProfile.StateID > 0 ? authorizedPaymentProfile.State.StateName : string.Empty);
                    address = ConcatAddressField(address, authorizedPaymentProfile.Zip);
                    (item.FindControl("ltrAddress") as Literal).Text = address;
                    (item.FindControl("ltrCardTypeName") as Literal).Text = authorizedPaymentProfile.CardType != null ? authorizedPaymentProfile.CardType.CardTypeName : string.Empty;

                    if (Helper.Authentication.HasLoggedUserAsSuperAdmin() || Helper.Authentication.HasLoggedUserAsSiteAdmin())
                    {
                        item.FindControl("tdDeleteCreditData").Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// ItemCommand Event on Repeater to Edit/Delete Record
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.RepeaterCommandEventArgs"/> instance containing the event data.</param>
        protected void rptCreditCardInformation_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            long recordID;
            // The command name is compared case-insensitively by upper-casing it, and a
            // CommandArgument that does not parse as a number makes the command do nothing.
            if (e.CommandName.ToUpper() == "DELETECREDITCARD" && long.TryParse(e.CommandArgument.ToString(), out recordID))
            {
                AuthorizedPaymentProfileEntity authorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();

                // The card is soft-deleted: IsDeleted is set and saved, then the list is rebound,
                // so the card disappears from the page before the gateway is contacted.
                AuthorizedPaymentProfile authorizedPaymentProfile = authorizedPaymentProfileEntity.GetAuthorizedPaymentProfileByID(recordID, false);
                if (authorizedPaymentProfile != null)
                {
                    authorizedPaymentProfile.IsDeleted = true;
                    authorizedPaymentProfileEntity.Save(authorizedPaymentProfile);
                    BindCustomerCreditCardDetail();
                   
                    // The gateway payment profile is removed only after the local record is marked
                    // deleted, using the customer's profile ID and the card's payment profile ID.
                    // Any exception in this block is discarded, so the local deletion and the
                    // success message stand either way.
                    try
                    {
                        CustomerEntity customerEntity = new CustomerEntity();

                        Customer customer = customerEntity.GetCustomerByID(customerID);
                        if(customer != null)
                        {
                            AuthorizeNetPaymentUtility authorizeNetPaymentUtility = new AuthorizeNetPaymentUtility();
                            authorizeNetPaymentUtility.DeletePaymentProfile(customer.AuthorizedProfileID, authorizedPaymentProfile.PaymentProfileID);
                        }
                    }
                    catch (Exception)
                    {
                        
                    }
                    CommonHelper.ShowMessage(MessageType.Success, "Credit card record deleted successfully.", divMsg, lblMsg);
                }
            }
        }

        /// <summary>
        /// Selected Index change Event on Device Type DropDown
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void ddlOperatorDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds both dependent lists for the newly chosen type; both binders clear their
            // items first, so a style or accessory chosen earlier is dropped. The placeholder type
            // "0" binds them for ID 0.
            BindDeviceStyle(ddlOperatorDeviceStyle, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
            BindAccessoryType(ddlAccessoryType, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Add Another Operator Button click event
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btnAddAnotherOperator_Click(object sender, EventArgs e)
        {
            // hdfOperatorID holds an operator ID set outside this class. Above 0,
            // AddSearcedOperator loads that operator and the field is reset, so the next click
            // adds a blank row unless another ID is set. Convert.ToInt32 throws on an empty value.
            if (Convert.ToInt32(hdfOperatorID.Value) > 0)
            {
                AddSearcedOperator();
                this.hdfOperatorID.Value = "0";
            }
            else
            {
                AddAnotherOperator();
            }
        }

        /// <summary>
        /// ItemDataBound Event on Repeater For Another Operator(edit mode)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.RepeaterItemEventArgs"/> instance containing the event data.</param>
        protected void rptAnotherOperator_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                RepeaterItem item = e.Item;
                // otherOperator is an element of the list passed to BindAnotherOperator. Every
                // control and hidden field written here is read back by
                // GetAnotherOperatorsFromRepeater on the next postback, so the two methods must
                // use the same control IDs.
                OtherOperator otherOperator = e.Item.DataItem as OtherOperator;
                (item.FindControl("OperatorSingonFile") as HtmlAnchor).Attributes.Add("onclick", "SignOnFile('" + (item.FindControl("hdnOperatorID") as HiddenField).ClientID + "', false, " + customerID.ToString() + ")");
                (item.FindControl("ElectronicAttestationonFile") as HtmlAnchor).Attributes.Add("onclick", "ElectronicAttestationOnFile('" + (item.FindControl("hdnOperatorID") as HiddenField).ClientID + "', true, " + customerID.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(otherOperator.FirstName) + "','" + HttpUtility.JavaScriptStringEncode(otherOperator.LastName) + "')");
                (item.FindControl("OperatorOrderNotificationLog") as HtmlAnchor).Attributes.Add("onclick", "OrderNotificationLog('" + (item.FindControl("hdnOperatorID") as HiddenField).ClientID + "', true, " + customerID.ToString()+",'" + HttpUtility.JavaScriptStringEncode(otherOperator.FirstName) + "','" + HttpUtility.JavaScriptStringEncode(otherOperator.LastName) + "')");
                (e.Item.FindControl("btnAddOccupant") as HtmlInputButton).Attributes.Add("onclick", "OpenOccupantBox('" + (item.FindControl("hdnOperatorID") as HiddenField).ClientID + "','" + HttpUtility.JavaScriptStringEncode(otherOperator.FirstName) + "','" + HttpUtility.JavaScriptStringEncode(otherOperator.LastName) + "' , '" + customerID.ToString() + "')");
                (item.FindControl("hdnOperatorID") as HiddenField).Value = otherOperator.OperatorId.ToString();
                (item.FindControl("hdnisExistingOperator") as HiddenField).Value = otherOperator.isExistingOperator.ToString();
                (item.FindControl("isExistingOperatorID") as HiddenField).Value = otherOperator.isExistingOperatorID.ToString();
                (item.FindControl("hdnRandomID") as HiddenField).Value = otherOperator.RandomOperatorId.ToString();
                (item.FindControl("txtOperatorFirstName") as TextBox).Text = otherOperator.FirstName;
                (item.FindControl("txtOperatorLastName") as TextBox).Text = otherOperator.LastName;
                (item.FindControl("txtOperatorMiddleName") as TextBox).Text = otherOperator.MiddleName;
                (item.FindControl("txtOperatorLicenceNo") as TextBox).Text = otherOperator.LicenceNo;
                (item.FindControl("txtOperatorEmail") as TextBox).Text = otherOperator.EmailId;
                (item.FindControl("otherPayorOperatorSame") as CheckBox).Checked = otherOperator.IsDefault;

                // Dates are written as MM/dd/yyyy; GetAnotherOperatorsFromRepeater parses them
                // back with Convert.ToDateTime, which uses the server's current culture.
                if (otherOperator.ExpiryDate.HasValue)
                {
                    (item.FindControl("txtOperatorExpiryDate") as TextBox).Text = otherOperator.ExpiryDate.Value.ToString("MM/dd/yyyy");
                }
                if (otherOperator.DOB.HasValue)
                {
                    (item.FindControl("txtOperatorDOB") as TextBox).Text = otherOperator.DOB.Value.ToString("MM/dd/yyyy");
                }
                (item.FindControl("txtOperatorCellAreaCode") as TextBox).Text = otherOperator.Cell1;
                (item.FindControl("txtOperatorCellPhone1") as TextBox).Text = otherOperator.Cell2;
                (item.FindControl("txtOperatorCellPhone2") as TextBox).Text = otherOperator.Cell3;

                (item.FindControl("txtOperatorHomeAreaCode") as TextBox).Text = otherOperator.Home1;
                (item.FindControl("txtOperatorHomePhone1") as TextBox).Text = otherOperator.Home2;
                (item.FindControl("txtOperatorHomePhone2") as TextBox).Text = otherOperator.Home3;
                (item.FindControl("ddlOperatorFeet") as DropDownList).SelectedValue = otherOperator.Feet;
                (item.FindControl("ddlOperatorInches") as DropDownList).SelectedValue = otherOperator.Inches;
                (item.FindControl("txtOperatorWeight") as TextBox).Text = otherOperator.Weight;

                // Each row gets its own device type list from deviceTypeList; BindDeviceType adds
                // to the dropdown without clearing it first, and the row's saved type is then
                // selected.
                DropDownList ddlDeviceTypeeDtails = (item.FindControl("rptddlOperatorDeviceType") as DropDownList);
                BindDeviceType(ddlDeviceTypeeDtails);
                ddlDeviceTypeeDtails.SelectedValue = otherOperator.DeviceTypeID;

                DropDownList ddlDeviceStyleDtails = (item.FindControl("rptddlOperatorDeviceStyle") as DropDownList);
                // The style list depends on the row's device type. The saved style is selected
                // only if it still appears in that list; otherwise the placeholder stays selected.
                BindDeviceStyle(ddlDeviceStyleDtails, Convert.ToInt32(otherOperator.DeviceTypeID));
                if (ddlDeviceStyleDtails.Items.FindByValue(otherOperator.DeviceStyle) != null)
                {
                    ddlDeviceStyleDtails.SelectedValue = otherOperator.DeviceStyle;
                }
                DropDownList ddlAccessoryTypeDtail = (item.FindControl("ddlAccessoryType") as DropDownList);
                // Accessory types are fetched for the row's device type before the saved accessory
                // is selected, so the list matches the type chosen above.
                BindAccessoryType(ddlAccessoryTypeDtail, Convert.ToInt32(otherOperator.DeviceTypeID));
                ddlAccessoryTypeDtail.SelectedValue = otherOperator.AccessoryTypeID;

                Button change = (item.FindControl("btnChangeStyleParamter") as Button);

                // The row's device type onchange passes the client ID of that row's
                // btnChangeStyleParamter button; the stylechange command in
                // rptAnotherOperator_ItemCommand rebinds the row's style and accessory lists from
                // the chosen type.
                ddlDeviceTypeeDtails.Attributes.Add("onchange", "OnStyleParamter_Change('" + change.ClientID + "')");

                (item.FindControl("chkSignatureOnFile") as HtmlInputCheckBox).Checked = otherOperator.IsSignOnFile;
                // The signed date is shown only when signature-on-file is set and a date is
                // stored; otherwise the box keeps whatever the markup gives it.
                if (otherOperator.IsSignOnFile)
                {
                    if (otherOperator.SignDate.HasValue)
                    {
                        (item.FindControl("txtSignedDate") as TextBox).Text = otherOperator.SignDate.Value.ToString("MM/dd/yyyy");
                    }
                }
                (item.FindControl("txtOperatorNote") as TextBox).Text = otherOperator.Note;


            }
        }

        /// <summary>
        /// ItemCommand Event on Repeater for another Operator (Edit /Delete Record)
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.RepeaterCommandEventArgs"/> instance containing the event data.</param>
        protected void rptAnotherOperator_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // The list is rebuilt from the posted row controls first, so values typed into the
            // other rows survive the rebind that follows.
            if (e.CommandName.ToLower() == "remove")
            {
                List<OtherOperator> otherOperatorList = GetAnotherOperatorsFromRepeater();
                // Rows are matched by the GUID in CommandArgument, not by position or operator ID,
                // since every blank row has OperatorId 0. new Guid throws if the argument is not a
                // valid GUID string.
                var removeRecord = otherOperatorList.Where(x => x.RandomOperatorId == new Guid(e.CommandArgument.ToString())).FirstOrDefault();
                if (removeRecord != null)
                {
                    // A row backed by a saved operator cannot be removed while an equipment order
                    // detail refers to that operator; the method then returns before rebinding,
                    // leaving the rows as posted.
                    if (removeRecord.OperatorId > 0)
                    {
                        EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                        EquipmentOrderDetail equipmentOrderDetail = equipmentOrderDetailEntity.GetEquipmentOrderDetailByOperatorID(removeRecord.OperatorId);
                        if(equipmentOrderDetail != null)
                        {
                            CommonHelper.ShowMessage(MessageType.Error, "Record not deleted successfully due to it's reference in Equipment Order Detail record.", divMsg, lblMsg);
                            return;
                        }
                    }
                    // Occupants are removed by operator ID before the row leaves the list; an
                    // unsaved row passes 0. The operator record itself is not deleted here, the
                    // row is only left out of the rebound list.
                    OccupantEntity occupantEntity = new OccupantEntity();
                    occupantEntity.RemoveOccupantByOperatorID(removeRecord.OperatorId);
                    otherOperatorList.Remove(removeRecord);
                }
                // Rebinding runs even when no row matched, which re-renders the rows from their
                // posted values.
                BindAnotherOperator(otherOperatorList);
            }
            else if (e.CommandName.ToLower() == "stylechange")
            {
                // stylechange rebinds only this row's style and accessory lists from the row's
                // selected device type; other fields in the row keep their posted values.
                RepeaterItem item = e.Item;
                if (item != null)
                {
                    DropDownList ddlChangeDeviceName = (item.FindControl("rptddlOperatorDeviceType") as DropDownList);
                    DropDownList ddlChangeDeviceStyle = (item.FindControl("rptddlOperatorDeviceStyle") as DropDownList);
                    DropDownList ddlChangeAccessoryType = (item.FindControl("ddlAccessoryType") as DropDownList);
                    DropDownList ddlHightFeet = (item.FindControl("ddlOperatorFeet") as DropDownList);
                    DropDownList ddlHightInches = (item.FindControl("ddlOperatorInches") as DropDownList);
                    TextBox txtWeigthLbs = (item.FindControl("txtOperatorWeight") as TextBox);
                    // The style list is rebound only when the style, height and weight controls
                    // are all found in the row; the accessory list has its own check.
                    if (ddlChangeDeviceStyle != null && ddlHightFeet != null && ddlHightInches != null && txtWeigthLbs != null)
                    {
                        BindDeviceStyle(ddlChangeDeviceStyle, Convert.ToInt32(ddlChangeDeviceName.SelectedValue));
                    }

                    if (ddlChangeAccessoryType != null)
                    {
                        BindAccessoryType(ddlChangeAccessoryType, Convert.ToInt32(ddlChangeDeviceName.SelectedValue));
                    }
                }
            }
        }

        /// <summary>
        /// Save the customer detail after validated the form
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Page.IsValid reflects the validators run for this postback, including the duplicate
            // name, email and phone checks in this class; when it is false nothing is saved.
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        /// <summary>
        /// cvDuplicateCustomerName_ServerCustomerNameValidate to check duplicate name of customer
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.ServerValidateEventArgs"/> instance containing the event data.</param>
        protected void cvDuplicateCustomerName_ServerCustomerNameValidate(object sender, ServerValidateEventArgs e)
        {
            CustomerEntity customerEntity = new CustomerEntity();
            // The first, middle and last names are trimmed before the check, and customerID, 0 in
            // add mode, is passed along with them.
            if (customerEntity.IsDuplicateCustomerName(txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), txtLastName.Text.Trim(), Convert.ToInt64(customerID)))
            {
                e.IsValid = false;
                return;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// cvDuplicateEmail_ServerValidate to check email address is duplicate for customer
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.ServerValidateEventArgs"/> instance containing the event data.</param>
        protected void cvDuplicateEmail_ServerValidate(object source, ServerValidateEventArgs e)
        {
            CustomerEntity customerEntity = new CustomerEntity();
            // The email is trimmed before the check, and customerID, 0 in add mode, is passed
            // along with it.
            if (customerEntity.IsDuplicateEmail(txtEmail.Text.Trim(), Convert.ToInt64(customerID)))
            {
                e.IsValid = false;
                return;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Click on update button add another operator
        /// </summary>
        public void AddSearcedOperator()
        {
            // The target depends on whether the main operator's last name box is empty: if it is,
            // the found operator fills the main section; otherwise it is appended as a new row in
            // the additional-operator repeater.
            if (string.IsNullOrEmpty(txtOperatorLastName.Text))
            {
                // Edit El Saved Operator
                OperatorEntity operatorEntity = new OperatorEntity();
                // A null result leaves the main section unchanged; the hidden ID is still reset by
                // the caller afterwards.
                var _operator = operatorEntity.GetOperatorByID(Convert.ToInt64(hdfOperatorID.Value));
                if (_operator != null)
                {
                    // Marks the section as coming from an existing operator and keeps that
                    // operator's ID; SaveData reads both hidden fields to decide whether to call
                    // SaveOccupantFromExistingOperator.
                    this.hdnisExistingOperator.Value = Convert.ToString(Convert.ToInt32(hdfOperatorID.Value) > 0 == true ? true : false);
                    this.isExistingOperatorID.Value = Convert.ToString(hdfOperatorID.Value);
                    // CreateOperatorWithExistingSignOnFileData saves a new placeholder operator
                    // and applies the found operator's sign-on-file location to it. The main
                    // section then refers to that new ID, not the found one, and the onclick
                    // strings are rebuilt for it.
                    this.hdfSingOnFileOperatorID.Value = Convert.ToString(CreateOperatorWithExistingSignOnFileData(Convert.ToInt32(hdfOperatorID.Value), true));
                    OperatorSingonFile.Attributes.Add("onclick", "SignOnFile('" + this.hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ")");
                    ElectronicAttestationonFile.Attributes.Add("onclick", "ElectronicAttestationOnFile('" + this.hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(_operator.FirstName) + "','" + HttpUtility.JavaScriptStringEncode(_operator.LastName) + "')");
                    OperatorOrderNotificationLog.Attributes.Add("onclick", "OrderNotificationLog('" + this.hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(_operator.FirstName) + "','" + HttpUtility.JavaScriptStringEncode(_operator.LastName) + "')");
                    txtOperatorFirstName.Text = _operator.FirstName;
                    txtOperatorLastName.Text = _operator.LastName;
                    txtOperatorMiddleName.Text = _operator.MiddleName;
                    txtOperatorLicenceNo.Text = _operator.LicenceNo;
                    txtOperatorEmail.Text = _operator.EmailId;
                    if (_operator.DOB.HasValue)
                    {
                        txtOperatorDOB.Text = _operator.DOB.Value.ToString("MM/dd/yyyy");
                    }
                    if (_operator.ExpiryDate.HasValue)
                    {
                        txtOperatorExpiryDate.Text = _operator.ExpiryDate.Value.ToString("MM/dd/yyyy");
                    }
                    // Phone boxes are filled only when the stored number splits into exactly three
                    // parts; (123)456-7890 gives 123, 456 and 7890.
                    string[] ownerCellNumber = SetNumber(_operator.CellNumber);
                    if (ownerCellNumber != null && ownerCellNumber.Count() == 3)
                    {
                        txtOperatorCellAreaCode.Text = ownerCellNumber[0];
                        txtOperatorCellPhone1.Text = ownerCellNumber[1];
                        txtOperatorCellPhone2.Text = ownerCellNumber[2];
                    }
                    string[] ownerHomeNumber = SetNumber(_operator.HomeNumber);
                    if (ownerHomeNumber != null && ownerHomeNumber.Count() == 3)
                    {
                        txtOperatorHomeAreaCode.Text = ownerHomeNumber[0];
                        txtOperatorHomePhone1.Text = ownerHomeNumber[1];
                        txtOperatorHomePhone2.Text = ownerHomeNumber[2];
                    }
                    ddlOperatorFeet.SelectedValue = _operator.HeightFeet.ToString();
                    ddlOperatorInches.SelectedValue = _operator.HeightInch.ToString();
                    txtOperatorWeight.Text = _operator.Weight.ToString();
                    // The stored device type is selected only if it is in this user's list, and
                    // the style list is then rebuilt from whichever type ends up selected.
                    if (ddlOperatorDeviceType.Items.FindByValue(_operator.DeviceTypeID.ToString()) != null)
                    {
                        ddlOperatorDeviceType.SelectedValue = _operator.DeviceTypeID.ToString();
                    }
                    BindDeviceStyle(ddlOperatorDeviceStyle, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
                    if (ddlOperatorDeviceStyle.Items.FindByValue(_operator.DeviceStyle) != null)
                    {
                        ddlOperatorDeviceStyle.SelectedValue = _operator.DeviceStyle;
                    }
                    // The accessory list is not rebound in this branch, so the stored accessory is
                    // selected only if it already appears among the items bound for the previously
                    // selected type.
                    if (ddlAccessoryType.Items.FindByValue(_operator.AccessoryTypeID.ToString()) != null)
                    {
                        ddlAccessoryType.SelectedValue = _operator.AccessoryTypeID.ToString();
                    }
                    chkSignatureOnFile.Checked = _operator.IsSignOnFile;
                    if (_operator.IsSignOnFile)
                    {
                        if (_operator.SignedDate.HasValue)
                        {
                            txtSignedDate.Text = _operator.SignedDate.Value.ToString("MM/dd/yyyy");
                        }
                    }
                    txtOperatorNote.Text = _operator.Note;
                }
            }
            else
            {
                OperatorEntity operatorEntity = new OperatorEntity();
                var _operator = operatorEntity.GetOperatorByID(Convert.ToInt32(hdfOperatorID.Value));
                // The current rows are read back from the repeater first, so the new row is
                // appended without losing what the user typed in the others.
                List<OtherOperator> otherOperatorList = GetAnotherOperatorsFromRepeater();
                if (_operator != null)
                {
                    OtherOperator otherOperator = new OtherOperator();
                    // isExistingOperator and isExistingOperatorID make GetAnotherOperator call
                    // SaveOccupantFromExistingOperator for this row on save; OperatorId is the new
                    // placeholder operator, not the found one.
                    otherOperator.isExistingOperator = Convert.ToInt32(hdfOperatorID.Value) > 0 == true ? true : false;
                    otherOperator.isExistingOperatorID = Convert.ToInt32(hdfOperatorID.Value);
                    otherOperator.OperatorId = Convert.ToInt32(CreateOperatorWithExistingSignOnFileData(Convert.ToInt32(hdfOperatorID.Value), true));
                    // This row gets Guid.Empty, while blank rows and rows loaded by
                    // SetAllOtherOperator each get a new GUID; the remove command matches the
                    // first row with the given GUID.
                    otherOperator.RandomOperatorId = Guid.Empty;
                    otherOperator.FirstName = _operator.FirstName;
                    otherOperator.LastName = _operator.LastName;
                    otherOperator.MiddleName = _operator.MiddleName;
                    otherOperator.LicenceNo = _operator.LicenceNo;
                    otherOperator.EmailId = _operator.EmailId;
                    if (_operator.ExpiryDate.HasValue)
                    {
                        otherOperator.ExpiryDate = _operator.ExpiryDate.Value;
                    }
                    if (_operator.DOB.HasValue)
                    {
                        otherOperator.DOB = _operator.DOB.Value;
                    }
                    string[] ownerCellNumber = SetNumber(_operator.CellNumber);
                    if (ownerCellNumber != null && ownerCellNumber.Count() == 3)
                    {
                        otherOperator.Cell1 = ownerCellNumber[0];
                        otherOperator.Cell2 = ownerCellNumber[1];
                        otherOperator.Cell3 = ownerCellNumber[2];
                    }
                    string[] ownerHomeNumber = SetNumber(_operator.HomeNumber);
                    if (ownerHomeNumber != null && ownerHomeNumber.Count() == 3)
                    {
                        otherOperator.Home1 = ownerHomeNumber[0];
                        otherOperator.Home2 = ownerHomeNumber[1];
                        otherOperator.Home3 = ownerHomeNumber[2];
                    }
                    otherOperator.Feet = _operator.HeightFeet.ToString();
                    otherOperator.Inches = _operator.HeightInch.ToString();
                    // Nullable values become text for the row controls: a missing weight becomes
                    // empty, and a missing device or accessory type becomes "0", the placeholder
                    // value of those dropdowns.
                    otherOperator.Weight = _operator.Weight.HasValue == true ? _operator.Weight.Value.ToString() : string.Empty;
                    otherOperator.DeviceTypeID = _operator.DeviceTypeID.HasValue == true ? _operator.DeviceTypeID.ToString() : "0";
                    otherOperator.DeviceStyle = !string.IsNullOrEmpty(_operator.DeviceStyle) ? _operator.DeviceStyle : "";
                    otherOperator.AccessoryTypeID = _operator.AccessoryTypeID.HasValue == true ? _operator.AccessoryTypeID.ToString() : "0";
                    otherOperator.IsSignOnFile = _operator.IsSignOnFile;
                    if (_operator.IsSignOnFile)
                    {
                        if (_operator.SignedDate.HasValue)
                        {
                            otherOperator.SignDate = (_operator.SignedDate.Value);

                        }
                    }
                    otherOperator.Note = _operator.Note;
                    otherOperatorList.Add(otherOperator);
                }
                BindAnotherOperator(otherOperatorList);
            }
        }

        /// <summary>
        /// Binds the state.
        /// </summary>
        /// <param name="dropDown">The drop down.</param>
        private void BindState(DropDownList dropDown)
        {
            // Items are cleared, and the placeholder is inserted at index 0 after DataBind, since
            // DataBind replaces the items. Its value "0" is what SaveData treats as no state and
            // stores as null.
            StateEntity stateEntity = new StateEntity();
            List<State> allStates = stateEntity.GetAllState();
            dropDown.Items.Clear();
            if (allStates != null && allStates.Count > 0)
            {
                dropDown.DataSource = allStates;
                dropDown.DataTextField = "StateName";
                dropDown.DataValueField = "ID";
                dropDown.DataBind();
            }
            dropDown.Items.Insert(0, new ListItem("Select State", "0"));
        }

        /// <summary>
        /// Sets the device type list.
        /// </summary>
        private void SetDeviceTypeList()
        {
            // Both role flags and the user ID go to the lookup, so the device types on offer
            // depend on who is logged in; a user can have both flags false.
            bool isSuperAdmin = false;
            if (Helper.Authentication.HasLoggedUserAsSuperAdmin())
            {
                isSuperAdmin = true;
            }
            bool isDriver = false;
            if (Helper.Authentication.HasLoggedUserAsDriver())
            {
                isDriver = true;
            }

            DeviceTypeEntity deviceTypeEntity = new DeviceTypeEntity();
            deviceTypeList = deviceTypeEntity.OperatorAccessibleDeviceList(isDriver, isSuperAdmin, Helper.Authentication.GetLoggedUserID());
        }
        
        /// <summary>
        /// Binds the type of the device.
        /// </summary>
        /// <param name="deviceTypeDropdown">The device type dropdown.</param>
        private void BindDeviceType(DropDownList deviceTypeDropdown)
        {
            // Items are not cleared here. When deviceTypeList is null or empty no DataBind happens
            // and only the placeholder is inserted.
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
        /// Binds the type of the device style.
        /// </summary>
        /// <param name="deviceDropdown">The device dropdown.</param>
        /// <param name="deviceTypeID">The device type ID.</param>
        private void BindDeviceStyle(DropDownList deviceDropdown, int deviceTypeID)
        {
            // Styles are plain strings, so each item's text and value are the same style name. The
            // placeholder's value is "0", and callers detect it by SelectedIndex 0 rather than by
            // value.
            deviceDropdown.Items.Clear();
            InventoryEntity inventoryEntity = new InventoryEntity();
            List<string> deviceStyleList = inventoryEntity.GetAllDeviceStyleByDeviceTypeID(deviceTypeID);
            if (deviceStyleList != null && deviceStyleList.Count > 0)
            {
                deviceDropdown.DataSource = deviceStyleList;
                deviceDropdown.DataBind();
            }
            deviceDropdown.Items.Insert(0, new ListItem("Select Device Style", "0"));
        }

        /// <summary>
        /// Sets the type of the accessory.
        /// </summary>
        private void SetAccessoryTypeList()
        {
            AccessoryTypeEntity accessoryTypeEntity = new AccessoryTypeEntity();
            accessoryTypeList = accessoryTypeEntity.OperatorAccessibleAccessoryTypeList(Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
        }

        /// <summary>
        /// Binds the type of the accessory.
        /// </summary>
        /// <param name="accessoryTypeDropdown">The accessory type dropdown.</param>
        /// <param name="deviceTypeID">The device type ID.</param>
        private void BindAccessoryType(DropDownList accessoryTypeDropdown, int deviceTypeID)
        {
            // Accessory types are fetched for the given device type on every call and stored in
            // accessoryTypeList before binding; the main section saves the placeholder "0" as a
            // null AccessoryTypeID.
            AccessoryTypeEntity accessoryTypeEntity = new AccessoryTypeEntity();
            accessoryTypeList = accessoryTypeEntity.OperatorAccessibleAccessoryTypeList(deviceTypeID);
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
        /// Sets the number.
        /// </summary>
        /// <param name="number">The number.</param>
        private string[] SetNumber(string number)
        {
            // Turns the stored (area)prefix-line form back into parts: (123)456-7890 loses its
            // opening parenthesis, the closing one becomes a dash, and 123-456-7890 splits into
            // 123, 456 and 7890. Other formats give a different count, which callers reject by
            // requiring three parts; null or empty returns null.
            if (!string.IsNullOrEmpty(number))
            {
                string removeParanthesis = number.Replace("(", "").Replace(")", "-");
                string[] arrayPhoneNumber = removeParanthesis.Split('-');
                return arrayPhoneNumber;
            }
            return null;
        }

        /// <summary>
        /// Html Encode for value
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private string EncodeString(string value)
        {
            return Server.HtmlEncode(value);
        }

        /// <summary>
        /// Bind Existing Data for Edit Mode
        /// </summary>
        private void BindData()
        {
            // Loads the customer by ID. If none is found every field stays blank and no documents
            // are loaded.
            CustomerEntity customerEntity = new CustomerEntity();
            Customer customer = customerEntity.GetCustomerByID(customerID);
            if (customer != null)
            {
                txtFirstName.Text = customer.FirstName;
                txtLastName.Text = customer.LastName;
                txtMiddleName.Text = customer.MiddleName;
                txtLicenceNo.Text = customer.LicenceNo;
                // Dates go into the text boxes as MM/dd/yyyy, and SaveData parses them back with
                // Convert.ToDateTime.
                txtExpiryDate.Text = customer.ExpiryDate.HasValue == true ? customer.ExpiryDate.Value.ToString("MM/dd/yyyy") : "";
                txtDOB.Text = customer.DOB.HasValue == true ? customer.DOB.Value.ToString("MM/dd/yyyy") : "";
                string[] ownerCellNumber = SetNumber(customer.CellNumber);
                if (ownerCellNumber != null && ownerCellNumber.Count() == 3)
                {
                    txtBasicCellAreaCode.Text = ownerCellNumber[0];
                    txtBasicCellPhone1.Text = ownerCellNumber[1];
                    txtBasicCellPhone2.Text = ownerCellNumber[2];
                }
                string[] ownerHomeNumber = SetNumber(customer.HomeNumber);
                if (ownerHomeNumber != null && ownerHomeNumber.Count() == 3)
                {
                    txtBasicHomeAreaCode.Text = ownerHomeNumber[0];
                    txtBasicHomePhone1.Text = ownerHomeNumber[1];
                    txtBasicHomePhone2.Text = ownerHomeNumber[2];
                }
                txtEmail.Text = customer.EmailAddress;
                // chkDntEmail is bound straight from IsSendEmail, and SaveData writes the checkbox
                // back to the same property.
                chkDntEmail.Checked = customer.IsSendEmail;
                txtBillingAddress1.Text = customer.BillAddress1;
                txtBillingAddress2.Text = customer.BillAddress2;
                txtBillingCity.Text = customer.BillCity;
                // BillStateID.ToString() gives the ID's digits, or an empty string when the ID is
                // null.
                ddlBillingState.SelectedValue = customer.BillStateID.ToString();
                txtBillingZip.Text = customer.BillZip;
                
                // Country has three cases: a stored country equal to CommonHelper.country,
                // ignoring case, selects that entry; otherwise a positive state ID selects the
                // first entry; otherwise "Other" is selected, the free-text state and country are
                // filled and inline styles show the text boxes and hide the state dropdown.
                if (customer.OtherBillCountry != null && customer.OtherBillCountry.ToLower() == CommonHelper.country.ToLower())
                {
                    ddlOtherBillCountry.SelectedValue = customer.OtherBillCountry;
                }
                else if (customer.BillStateID.HasValue == true && Convert.ToInt32(customer.BillStateID) > 0)
                {
                    ddlOtherBillCountry.SelectedIndex = 0;
                }
                else
                {
                    ddlOtherBillCountry.SelectedValue = "Other";
                    txtOtherBillState.Text = customer.OtherBillState;
                    txtOtherBillCountry.Text = customer.OtherBillCountry;
                    divOtherBillCountryText.Attributes.Add("style", "display:block");
                    divOtherBillStateText.Attributes.Add("style", "display:block");
                    divOtherBillStateDropDown.Attributes.Add("style", "display:none");
                }
                // A css attribute with min-height 245px is set on divNote; the shipping "Other"
                // case below replaces it with 277px to make room for the extra text boxes.
                divNote.Attributes.Add("css", "min-height:245px");
                // Shipping follows the same three cases as billing, except that the second case
                // selects by the value "0" instead of by index.
                if (customer.OtherShipCountry != null && customer.OtherShipCountry.ToLower() == CommonHelper.country.ToLower())
                {
                    ddlOtherShipCountry.SelectedValue = customer.OtherShipCountry;
                }
                else if (customer.ShipStateID.HasValue == true && Convert.ToInt32(customer.ShipStateID) > 0)
                {
                    ddlOtherShipCountry.SelectedValue = "0";
                }
                else
                {
                    divOtherShipCountryText.Attributes.Add("style", "display:block");
                    divOtherShipStateText.Attributes.Add("style", "display:block");
                    divOtherShipStateDropDown.Attributes.Add("style", "display:none");
                    divNote.Attributes.Add("css", "min-height:277px");
                    ddlOtherShipCountry.SelectedValue = "Other";
                    txtOtherShipState.Text = customer.OtherShipState;
                    txtOtherShipCountry.Text = customer.OtherShipCountry;
                }
                txtShippingAddress1.Text = customer.ShipAddress1;
                txtShippingAddress2.Text = customer.ShipAddress2;
                txtShippingCity.Text = customer.ShipCity;
                ddlShippingState.SelectedValue = customer.ShipStateID.ToString();
                txtShippingZip.Text = customer.ShipZip;
                txtNote.Text = customer.Note;
                txtAlternateFirstName.Text = customer.AlterFirstName;
                txtAlternateLastName.Text = customer.AlterLastName;
                string[] alternateAgentCellNumber = SetNumber(customer.AlterCellNumber);
                if (alternateAgentCellNumber != null && alternateAgentCellNumber.Count() == 3)
                {
                    txtAlternateCellAreaCode.Text = alternateAgentCellNumber[0];
                    txtAlternateCellPhone1.Text = alternateAgentCellNumber[1];
                    txtAlternateCellPhone2.Text = alternateAgentCellNumber[2];
                }
                string[] alternateHomeNumber = SetNumber(customer.AlterHomeNumber);
                if (alternateHomeNumber != null && alternateHomeNumber.Count() == 3)
                {
                    txtAlternateHomeAreaCode.Text = alternateHomeNumber[0];
                    txtAlternateHomePhone1.Text = alternateHomeNumber[1];
                    txtAlternateHomePhone2.Text = alternateHomeNumber[2];
                }

                // Saved documents go into the session-backed otherDocument list with their bytes
                // read from DocumentPath plus the stored file name, so downloads are served from
                // memory. Each gets Id = count + 1, so three saved files get 1, 2 and 3.
                CustomerDocumentEntity customerDocumentEntity = new CustomerDocumentEntity();
                List<CustomerDocument> customerDocumentList = customerDocumentEntity.GetAllCustomerDocumentsByCustomerId(customerID);
                foreach (var item in customerDocumentList)
                {
                    OtherDocument otherDocumnt = new OtherDocument();
                    otherDocumnt.DBId = item.Id;
                    otherDocumnt.Id = otherDocument.Count() + 1;
                    otherDocumnt.MimeType = item.MimeType;
                    otherDocumnt.OrignialFileName = item.FileName;
                    otherDocumnt.CustomerId = item.CustomerId;
                    otherDocumnt.IsDelete = item.IsDelete;
                    otherDocumnt.CreatedDate = item.CreatedDate;
                    // Convert.ToDateTime turns a null UpdatedDate into DateTime.MinValue.
                    otherDocumnt.UpdatedDate = Convert.ToDateTime(item.UpdatedDate);
                    // FileToByteArray throws when the file is missing, and nothing in BindData
                    // catches it.
                    otherDocumnt.FileContent = FileToByteArray(ConfigurationManager.AppSettings["DocumentPath"] + item.FileName);
                    otherDocument.Add(otherDocumnt);
                }
                // Binding happens after all saved documents are added, so the empty-state row is
                // decided on the complete list.
                BindCustomerDocument();
            }
        }

        ///// <summary>
        ///// Add Another Operator
        ///// </summary>
        private void AddAnotherOperator()
        {
            // Appends a blank row: OperatorId 0 makes GetAnotherOperator create a new operator on
            // save, and the new GUID is what the remove command matches on.
            List<OtherOperator> otherOperatorList = GetAnotherOperatorsFromRepeater();
            OtherOperator otherOperator = new OtherOperator();
            otherOperator.OperatorId = 0;
            otherOperator.RandomOperatorId = Guid.NewGuid();
            otherOperatorList.Add(otherOperator);
            BindAnotherOperator(otherOperatorList);
        }

        /// <summary>
        /// Set All the alternative operator
        /// </summary>
        private void SetAllOtherOperator()
        {
            // Loads the customer's other operators and its default operator. With no default, the
            // first other operator fills the main section instead and is taken out of the repeater
            // list so it does not appear twice; with no operators at all the main section is left
            // as it is.
            OperatorEntity operatorEntity = new OperatorEntity();
            List<Operator> allOtherOperator = operatorEntity.GetAllOtherOperatorByCustomerID(Convert.ToInt32(customerID));
            bool isDefault = true;
            Operator defaultOperator = operatorEntity.GetDefaultOperatorByCustomerID(Convert.ToInt32(customerID));
            if (defaultOperator == null)
            {
                defaultOperator = new Operator();
                // FirstOrDefault returns null when there are no other operators; the filter then
                // runs over an empty list, so defaultOperator.ID is never read.
                defaultOperator = allOtherOperator.FirstOrDefault();
                isDefault = false;
                allOtherOperator = allOtherOperator.Where(x => x.ID != defaultOperator.ID).ToList();
            }
            if (defaultOperator != null)
            {
                // The main section's hidden ID and all four onclick strings refer to this
                // operator, with JavaScript-encoded names. payorOperatorSame is ticked only when
                // the operator really is the default one.
                this.hdfSingOnFileOperatorID.Value = defaultOperator.ID.ToString();
                this.payorOperatorSame.Checked = isDefault;
                OperatorSingonFile.Attributes.Add("onclick", "SignOnFile('" + this.hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ")");
                ElectronicAttestationonFile.Attributes.Add("onclick", "ElectronicAttestationOnFile('" + this.hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(defaultOperator.FirstName) + "','" + HttpUtility.JavaScriptStringEncode(defaultOperator.LastName) + "')");
                OperatorOrderNotificationLog.Attributes.Add("onclick", "OrderNotificationLog('" + this.hdfSingOnFileOperatorID.ClientID + "', true, " + customerID.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(defaultOperator.FirstName) + "','" + HttpUtility.JavaScriptStringEncode(defaultOperator.LastName) + "')");
                btnAddOccupant.Attributes.Add("onclick", "OpenOccupantBox('" + this.hdfSingOnFileOperatorID.ClientID + "','" + HttpUtility.JavaScriptStringEncode(defaultOperator.FirstName) + "','" + HttpUtility.JavaScriptStringEncode(defaultOperator.LastName) + "' , '" + customerID.ToString() + "')");
                txtOperatorFirstName.Text = defaultOperator.FirstName;
                txtOperatorLastName.Text = defaultOperator.LastName;
                txtOperatorMiddleName.Text = defaultOperator.MiddleName;
                txtOperatorLicenceNo.Text = defaultOperator.LicenceNo;
                txtOperatorExpiryDate.Text = defaultOperator.ExpiryDate.HasValue == true ? defaultOperator.ExpiryDate.Value.ToString("MM/dd/yyyy") : "";
                txtOperatorDOB.Text = defaultOperator.DOB.HasValue == true ? defaultOperator.DOB.Value.ToString("MM/dd/yyyy") : "";
                txtOperatorEmail.Text = defaultOperator.EmailId;
                string[] ownerCellNumber = SetNumber(defaultOperator.CellNumber);
                if (ownerCellNumber != null && ownerCellNumber.Count() == 3)
                {
                    txtOperatorCellAreaCode.Text = ownerCellNumber[0];
                    txtOperatorCellPhone1.Text = ownerCellNumber[1];
                    txtOperatorCellPhone2.Text = ownerCellNumber[2];
                }
                string[] ownerHomeNumber = SetNumber(defaultOperator.HomeNumber);
                if (ownerHomeNumber != null && ownerHomeNumber.Count() == 3)
                {
                    txtOperatorHomeAreaCode.Text = ownerHomeNumber[0];
                    txtOperatorHomePhone1.Text = ownerHomeNumber[1];
                    txtOperatorHomePhone2.Text = ownerHomeNumber[2];
                }
                ddlOperatorFeet.SelectedValue = defaultOperator.HeightFeet.ToString();
                ddlOperatorInches.SelectedValue = defaultOperator.HeightInch.ToString();
                txtOperatorWeight.Text = defaultOperator.Weight.ToString();
                // Device type is selected directly and the style and accessory lists are rebuilt
                // for it; the stored style is selected only if present in the rebuilt list.
                ddlOperatorDeviceType.SelectedValue = defaultOperator.DeviceTypeID.ToString();
                BindDeviceStyle(ddlOperatorDeviceStyle, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
                if (ddlOperatorDeviceStyle.Items.FindByValue(defaultOperator.DeviceStyle) != null)
                {
                    ddlOperatorDeviceStyle.SelectedValue = defaultOperator.DeviceStyle;
                }
                BindAccessoryType(ddlAccessoryType, Convert.ToInt32(ddlOperatorDeviceType.SelectedValue));
                ddlAccessoryType.SelectedValue = defaultOperator.AccessoryTypeID.ToString();
                chkSignatureOnFile.Checked = defaultOperator.IsSignOnFile;
                if (defaultOperator.IsSignOnFile)
                {
                    if (defaultOperator.SignedDate.HasValue)
                    {
                        txtSignedDate.Text = defaultOperator.SignedDate.Value.ToString("MM/dd/yyyy");
                    }
                }
                txtOperatorNote.Text = defaultOperator.Note;
            }
            // Each remaining operator becomes a row model with a fresh GUID; phone numbers are
            // split with SetNumber and nullable numbers become text with "0" or empty defaults,
            // the same conversion AddSearcedOperator uses.
            List<OtherOperator> otherOperatorList = new List<OtherOperator>();
            foreach (Operator anotherOperator in allOtherOperator)
            {
                OtherOperator otherOperator = new OtherOperator();
                otherOperator.OperatorId = anotherOperator.ID;
                otherOperator.RandomOperatorId = Guid.NewGuid();
                otherOperator.FirstName = anotherOperator.FirstName;
                otherOperator.LastName = anotherOperator.LastName;
                otherOperator.MiddleName = anotherOperator.MiddleName;
                otherOperator.LicenceNo = anotherOperator.LicenceNo;
                otherOperator.EmailId = anotherOperator.EmailId;
                if (anotherOperator.ExpiryDate.HasValue)
                {
                    otherOperator.ExpiryDate = anotherOperator.ExpiryDate.Value;
                }
                if (anotherOperator.DOB.HasValue)
                {
                    otherOperator.DOB = anotherOperator.DOB.Value;
                }
                string[] ownerCellNumber = SetNumber(anotherOperator.CellNumber);
                if (ownerCellNumber != null && ownerCellNumber.Count() == 3)
                {
                    otherOperator.Cell1 = ownerCellNumber[0];
                    otherOperator.Cell2 = ownerCellNumber[1];
                    otherOperator.Cell3 = ownerCellNumber[2];
                }
                string[] ownerHomeNumber = SetNumber(anotherOperator.HomeNumber);
                if (ownerHomeNumber != null && ownerHomeNumber.Count() == 3)
                {
                    otherOperator.Home1 = ownerHomeNumber[0];
                    otherOperator.Home2 = ownerHomeNumber[1];
                    otherOperator.Home3 = ownerHomeNumber[2];
                }
                otherOperator.Feet = anotherOperator.HeightFeet.ToString();
                otherOperator.Inches = anotherOperator.HeightInch.ToString();
                otherOperator.Weight = anotherOperator.Weight.HasValue == true ? anotherOperator.Weight.Value.ToString() : string.Empty;
                otherOperator.DeviceTypeID = anotherOperator.DeviceTypeID.HasValue == true ? anotherOperator.DeviceTypeID.ToString() : "0";
                otherOperator.DeviceStyle = !string.IsNullOrEmpty(anotherOperator.DeviceStyle) ? anotherOperator.DeviceStyle : "";
                
                otherOperator.AccessoryTypeID = anotherOperator.AccessoryTypeID.HasValue == true ? anotherOperator.AccessoryTypeID.ToString() : "0";
                otherOperator.IsSignOnFile = anotherOperator.IsSignOnFile;
                if (anotherOperator.IsSignOnFile)
                {
                    if (anotherOperator.SignedDate.HasValue)
                    {
                        otherOperator.SignDate = (anotherOperator.SignedDate.Value);

                    }
                }
                otherOperator.Note = anotherOperator.Note;
                otherOperatorList.Add(otherOperator);
            }
            BindAnotherOperator(otherOperatorList);
        }

        /// <summary>
        /// Bind another operator
        /// </summary>
        /// <param name="otherOperatorList">The other operator list.</param>
        private void BindAnotherOperator(List<OtherOperator> otherOperatorList)
        {
            // DataBind raises rptAnotherOperator_ItemDataBound for each element, which writes the
            // model into the row controls; every method that changes the rows ends here.
            rptAnotherOperator.DataSource = otherOperatorList;
            rptAnotherOperator.DataBind();
        }

        /// <summary>
        /// Reads the other operators from the repeater.
        /// </summary>
        /// <returns></returns>
        private List<OtherOperator> GetAnotherOperatorsFromRepeater()
        {
            // Rebuilds row models from the posted controls, the reverse of
            // rptAnotherOperator_ItemDataBound; the repeater is the only place unsaved rows are
            // kept between postbacks.
            List<OtherOperator> otherOperatorList = new List<OtherOperator>();
            foreach (RepeaterItem item in rptAnotherOperator.Items)
            {
                OtherOperator otherOperator = new OtherOperator();
                otherOperator.IsDefault = (item.FindControl("otherPayorOperatorSame") as CheckBox).Checked;
                otherOperator.OperatorId = Convert.ToInt32((item.FindControl("hdnOperatorID") as HiddenField).Value);
                // The hidden values were written with bool.ToString, int.ToString and
                // Guid.ToString during binding, and these conversions parse them back; an empty or
                // altered value throws.
                otherOperator.isExistingOperator = Convert.ToBoolean((item.FindControl("hdnisExistingOperator") as HiddenField).Value);
                otherOperator.isExistingOperatorID = Convert.ToInt32((item.FindControl("isExistingOperatorID") as HiddenField).Value);
                otherOperator.RandomOperatorId = new Guid((item.FindControl("hdnRandomID") as HiddenField).Value);
                otherOperator.FirstName = (item.FindControl("txtOperatorFirstName") as TextBox).Text;
                otherOperator.LastName = (item.FindControl("txtOperatorLastName") as TextBox).Text;
                otherOperator.MiddleName = (item.FindControl("txtOperatorMiddleName") as TextBox).Text;
                otherOperator.LicenceNo = (item.FindControl("txtOperatorLicenceNo") as TextBox).Text;
                // An empty date box gives null; anything else is parsed by Convert.ToDateTime with
                // the server culture and throws if it is not a date.
                DateTime? expiryDate = null;
                if (!string.IsNullOrEmpty((item.FindControl("txtOperatorExpiryDate") as TextBox).Text))
                {
                    expiryDate = Convert.ToDateTime((item.FindControl("txtOperatorExpiryDate") as TextBox).Text);
                }
                otherOperator.ExpiryDate = expiryDate;
                DateTime? dob = null;
                if (!string.IsNullOrEmpty((item.FindControl("txtOperatorDOB") as TextBox).Text))
                {
                    dob = Convert.ToDateTime((item.FindControl("txtOperatorDOB") as TextBox).Text);
                }
                otherOperator.DOB = dob;
                otherOperator.EmailId = (item.FindControl("txtOperatorEmail") as TextBox).Text;
                otherOperator.Cell1 = (item.FindControl("txtOperatorCellAreaCode") as TextBox).Text;
                otherOperator.Cell2 = (item.FindControl("txtOperatorCellPhone1") as TextBox).Text;
                otherOperator.Cell3 = (item.FindControl("txtOperatorCellPhone2") as TextBox).Text;
                otherOperator.Home1 = (item.FindControl("txtOperatorHomeAreaCode") as TextBox).Text;
                otherOperator.Home2 = (item.FindControl("txtOperatorHomePhone1") as TextBox).Text;
                otherOperator.Home3 = (item.FindControl("txtOperatorHomePhone2") as TextBox).Text;
                otherOperator.Feet = (item.FindControl("ddlOperatorFeet") as DropDownList).SelectedValue;
                otherOperator.Inches = (item.FindControl("ddlOperatorInches") as DropDownList).SelectedValue;
                otherOperator.Weight = (item.FindControl("txtOperatorWeight") as TextBox).Text;
                otherOperator.DeviceTypeID = (item.FindControl("rptddlOperatorDeviceType") as DropDownList).SelectedValue;
                DropDownList ddlDeviceStyle = (item.FindControl("rptddlOperatorDeviceStyle") as DropDownList);
                // Style uses SelectedIndex 0 to detect the placeholder and stores an empty string,
                // while device and accessory type keep the raw value, so their placeholder arrives
                // as "0".
                otherOperator.DeviceStyle = ddlDeviceStyle.SelectedIndex == 0 ? "" : ddlDeviceStyle.SelectedValue;
                otherOperator.AccessoryTypeID = (item.FindControl("ddlAccessoryType") as DropDownList).SelectedValue;
                otherOperator.IsSignOnFile = (item.FindControl("chkSignatureOnFile") as HtmlInputCheckBox).Checked;
                DateTime? signDate = null;
                if (!string.IsNullOrEmpty((item.FindControl("txtSignedDate") as TextBox).Text))
                {
                    signDate = Convert.ToDateTime((item.FindControl("txtSignedDate") as TextBox).Text);
                }
                otherOperator.SignDate = signDate;
                otherOperator.Note = (item.FindControl("txtOperatorNote") as TextBox).Text;
                otherOperatorList.Add(otherOperator);
            }
            return otherOperatorList;
        }

        /// <summary>
        /// Save data into database
        /// </summary>
        private void SaveData()
        {
            // The customer record is picked three ways: edit mode loads it by customerID;
            // otherwise a positive hdnCustomerID restores a deleted customer by clearing IsDeleted
            // and adopting its ID; otherwise a new customer is created with a generated, encrypted
            // password.
            CustomerEntity customerEntity = new CustomerEntity();
            Customer customer;
            if (customerID > 0)
            {
                customer = customerEntity.GetCustomerByID(customerID);
                customer.UpdatedBy = Helper.Authentication.GetLoggedUserID();
            }
            else if (Convert.ToInt32(hdnCustomerID.Value) > 0)
            {
                customerID = Convert.ToInt32(hdnCustomerID.Value);
                customer = customerEntity.GetDeletedCustomerByID(customerID);
                customer.IsDeleted = false;
                customer.UpdatedBy = Helper.Authentication.GetLoggedUserID();
            }
            else
            {
                customer = customerEntity.Create();
                // The password length comes from the lengths of a first-name prefix, a last-name
                // prefix, an eight-digit date and this three-character literal. Names over two
                // letters give two, shorter ones are used whole, empty ones become two letters:
                // 'Maria' and 'Lopez' give 2+2+8+3 = 15, a one-letter first name 14.
                string username = "12#";
                string firstName = (!string.IsNullOrEmpty(txtFirstName.Text) && txtFirstName.Text.Length > 2) ? txtFirstName.Text.Substring(0, 2) : txtFirstName.Text;
                string lastName = (!string.IsNullOrEmpty(txtLastName.Text) && txtLastName.Text.Length > 2) ? txtLastName.Text.Substring(0, 2) : txtLastName.Text;
                if (firstName == "")
                {
                    firstName = "AB";
                }
                if (lastName == "")
                {
                    lastName = "YZ";
                }
                // Only the length of the combined text reaches generatePassword; the letters
                // themselves do not. The result is passed to Cryptography.EncryptStringAES with a
                // key read from configuration before it is stored.
                customer.Password = Cryptography.EncryptStringAES(generatePassword((firstName + lastName + System.DateTime.Now.ToString("yyyyMMdd") + username).Length), CommonLogic.GetConfigValue("sharedSecret"));
                customer.CreatedBy = (long)Helper.Authentication.GetLoggedUserID();
            }
            customer.FirstName = txtFirstName.Text.Trim();
            customer.LastName = txtLastName.Text.Trim();
            customer.MiddleName = txtMiddleName.Text.Trim();
            customer.LicenceNo = txtLicenceNo.Text.Trim();
            // The licence expiry is kept only when both the licence number and the expiry box are
            // filled; otherwise it is stored as null.
            if (string.IsNullOrEmpty(txtExpiryDate.Text) || string.IsNullOrEmpty(txtLicenceNo.Text))
            {
                customer.ExpiryDate = null;
            }
            else
            {
                customer.ExpiryDate = Convert.ToDateTime(txtExpiryDate.Text);
            }
            if (string.IsNullOrEmpty(txtDOB.Text))
            {
                customer.DOB = null;
            }
            else
            {
                customer.DOB = Convert.ToDateTime(txtDOB.Text);
            }
            // A phone number is written only when all three parts are non-empty; otherwise the
            // property keeps the value it already had, which for an edited customer is the stored
            // number.
            if (txtBasicCellAreaCode.Text.Length > 0 && txtBasicCellPhone1.Text.Length > 0 && txtBasicCellPhone2.Text.Length > 0)
            {
                customer.CellNumber = "(" + txtBasicCellAreaCode.Text.Trim() + ")" + txtBasicCellPhone1.Text.Trim() + '-' + txtBasicCellPhone2.Text.Trim();
            }
            if (txtBasicHomeAreaCode.Text.Length > 0 && txtBasicHomePhone1.Text.Length > 0 && txtBasicHomePhone2.Text.Length > 0)
            {
                customer.HomeNumber = "(" + txtBasicHomeAreaCode.Text.Trim() + ")" + txtBasicHomePhone1.Text.Trim() + '-' + txtBasicHomePhone2.Text.Trim();
            }
            customer.EmailAddress = txtEmail.Text.Trim();
            customer.IsSendEmail = chkDntEmail.Checked;
            customer.BillAddress1 = txtBillingAddress1.Text.Trim();
            customer.BillAddress2 = txtBillingAddress2.Text.Trim();
            customer.BillCity = txtBillingCity.Text.Trim();
            // When the selected country equals CommonHelper.country, the state comes from the
            // dropdown, "0" stored as null, and the free-text state is cleared; for any other
            // choice the free-text state and country are stored and the state ID is cleared, so
            // only one of the two forms is kept.
            if (ddlOtherBillCountry.SelectedValue.ToLower() == CommonHelper.country.ToLower())
            {
                customer.OtherBillCountry = ddlOtherBillCountry.SelectedValue;
                customer.OtherBillState = null;
                if (ddlBillingState.SelectedValue == "0")
                {
                    customer.BillStateID = null;
                }
                else
                {
                    customer.BillStateID = Convert.ToInt32(ddlBillingState.SelectedValue);
                }
            }
            else
            {
                customer.OtherBillState = txtOtherBillState.Text.Trim();
                customer.OtherBillCountry = txtOtherBillCountry.Text.Trim();
                customer.BillStateID = null;
            }
            customer.BillZip = txtBillingZip.Text.Trim();
            customer.ShipAddress1 = txtShippingAddress1.Text.Trim();
            customer.ShipAddress2 = txtShippingAddress2.Text.Trim();
            customer.ShipCity = txtShippingCity.Text.Trim();
            // Shipping uses the same rule as billing, with the shipping dropdown and free-text
            // boxes.
            if (ddlOtherShipCountry.SelectedValue.ToLower() == CommonHelper.country.ToLower())
            {
                customer.OtherShipCountry = ddlOtherShipCountry.SelectedValue;
                customer.OtherShipState = null;
                if (ddlShippingState.SelectedValue == "0")
                {
                    customer.ShipStateID = null;
                }
                else
                {
                    customer.ShipStateID = Convert.ToInt32(ddlShippingState.SelectedValue);
                }
            }
            else
            {
                customer.OtherShipCountry = txtOtherShipCountry.Text.Trim();
                customer.OtherShipState = txtOtherShipState.Text.Trim();
                customer.ShipStateID = null;
            }
            customer.ShipZip = txtShippingZip.Text.Trim();
            customer.Note = txtNote.Text;
            customer.AlterFirstName = txtAlternateFirstName.Text.Trim();
            customer.AlterLastName = txtAlternateLastName.Text.Trim();
            if (txtAlternateCellAreaCode.Text.Length > 0 && txtAlternateCellPhone1.Text.Length > 0 && txtAlternateCellPhone2.Text.Length > 0)
            {
                customer.AlterCellNumber = "(" + txtAlternateCellAreaCode.Text.Trim() + ")" + txtAlternateCellPhone1.Text.Trim() + '-' + txtAlternateCellPhone2.Text.Trim();
            }
            if (txtAlternateHomeAreaCode.Text.Length > 0 && txtAlternateHomePhone1.Text.Length > 0 && txtAlternateHomePhone2.Text.Length > 0)
            {
                customer.AlterHomeNumber = "(" + txtAlternateHomeAreaCode.Text.Trim() + ")" + txtAlternateHomePhone1.Text.Trim() + '-' + txtAlternateHomePhone2.Text.Trim();
            }
            // At most one default operator is allowed: each repeater row with its default checkbox
            // ticked counts one, plus one for payorOperatorSame. With the main box and one row
            // both ticked the count is 2 and nothing is saved, since this check runs before the
            // customer is saved.
            int requestedDefaultOperatorCount = GetAnotherOperatorsFromRepeater().Count(x => x.IsDefault == true) + (payorOperatorSame.Checked ? 1 : 0);
            if (requestedDefaultOperatorCount > 1)
            {
                CommonHelper.ShowMessage(MessageType.Info, "Customer should only have one default operator.", divMsg, lblMsg);
                return;
            }
            // The customer is saved here, before the operators, so a new customer's ID exists for
            // them; SaveCustomerWithOperator receives the same customer object again later.
            long newCustomerID = new CustomerEntity().Save(customer);

            OperatorEntity operatorEntity = new OperatorEntity();
            Operator _operator;
            // The main section's record: in edit mode the current default operator is reused;
            // failing that, the operator in hdfSingOnFileOperatorID is loaded when it is not "0";
            // otherwise a new one is created.
            if (customerID > 0)
            {
                _operator = operatorEntity.GetDefaultOperatorByCustomerID(Convert.ToInt32(customerID));
                if (_operator == null)
                {
                    if (Convert.ToString(hdfSingOnFileOperatorID.ClientID) != "" && Convert.ToString(hdfSingOnFileOperatorID.Value) != "0")
                    {
                        _operator = operatorEntity.GetOperatorByID(Convert.ToInt32(hdfSingOnFileOperatorID.Value));
                    }
                    else
                    {
                        _operator = operatorEntity.Create();
                    }
                }
            }
            else if (Convert.ToString(hdfSingOnFileOperatorID.ClientID) != "" && Convert.ToString(hdfSingOnFileOperatorID.Value) != "0")
            {
                _operator = operatorEntity.GetOperatorByID(Convert.ToInt32(hdfSingOnFileOperatorID.Value));
            }
            else
            {
                _operator = operatorEntity.Create();
            }
            // From here customerID holds the saved customer's ID in every mode, which
            // GetAnotherOperator and the operator fields below rely on.
            customerID = customerID > 0 ? customerID : newCustomerID;
            // GetAnotherOperator builds operator records from the repeater rows and saves rows
            // that came from an existing operator straight away, before the default count is
            // checked again.
            List<Operator> operatorList = GetAnotherOperator(customerID);
            // Same one-default rule, this time counted on the built records; if it fails here the
            // method returns after the customer and those existing-operator rows have already been
            // saved.
            int defaultOperatorCount = operatorList.Where(x => x.IsDefault == true).Count();
            if (payorOperatorSame.Checked)
            {
                defaultOperatorCount++;
            }
            if (defaultOperatorCount > 1)
            {
                CommonHelper.ShowMessage(MessageType.Info, "Customer should only have one default operator.", divMsg, lblMsg);
                return;
            }
            // With payorOperatorSame ticked, the main section is written into _operator, which is
            // flagged as the default and tied to the saved customer.
            if (payorOperatorSame.Checked)
            {
                _operator.FirstName = txtOperatorFirstName.Text.Trim();
                _operator.LastName = txtOperatorLastName.Text.Trim();
                _operator.MiddleName = txtOperatorMiddleName.Text.Trim();
                _operator.LicenceNo = txtOperatorLicenceNo.Text.Trim();
                _operator.EmailId = txtOperatorEmail.Text;
                if (string.IsNullOrEmpty(txtOperatorExpiryDate.Text) || string.IsNullOrEmpty(txtOperatorLicenceNo.Text))
                {
                    _operator.ExpiryDate = null;
                }
                else
                {
                    _operator.ExpiryDate = Convert.ToDateTime(txtOperatorExpiryDate.Text);
                }
                if (string.IsNullOrEmpty(txtOperatorDOB.Text))
                {
                    _operator.DOB = null;
                }
                else
                {
                    _operator.DOB = Convert.ToDateTime(txtOperatorDOB.Text);
                }
                _operator.CustomerID = customerID;
                _operator.IsDefault = true;
                if (txtOperatorCellAreaCode.Text.Length > 0 && txtOperatorCellPhone1.Text.Length > 0 && txtOperatorCellPhone2.Text.Length > 0)
                {
                    _operator.CellNumber = "(" + txtOperatorCellAreaCode.Text.Trim() + ")" + txtOperatorCellPhone1.Text.Trim() + '-' + txtOperatorCellPhone2.Text.Trim();
                }
                if (txtOperatorHomeAreaCode.Text.Length > 0 && txtOperatorHomePhone1.Text.Length > 0 && txtOperatorHomePhone2.Text.Length > 0)
                {
                    _operator.HomeNumber = "(" + txtOperatorHomeAreaCode.Text.Trim() + ")" + txtOperatorHomePhone1.Text.Trim() + '-' + txtOperatorHomePhone2.Text.Trim();
                }
                // Height dropdown values are converted directly; weight must be whole digits or
                // Convert.ToInt32 throws, and an empty box stores null.
                _operator.HeightFeet = Convert.ToInt32(ddlOperatorFeet.SelectedValue);
                _operator.HeightInch = Convert.ToInt32(ddlOperatorInches.SelectedValue);
                if (txtOperatorWeight.Text.Trim() == string.Empty)
                {
                    _operator.Weight = null;
                }
                else
                {
                    _operator.Weight = Convert.ToInt32(txtOperatorWeight.Text.Trim());
                }
                if (ddlOperatorDeviceType.SelectedValue == "0")
                {
                    _operator.DeviceTypeID = null;
                }
                else
                {
                    _operator.DeviceTypeID = Convert.ToInt32(ddlOperatorDeviceType.SelectedValue);
                }
                // SelectedIndex 0 is the placeholder inserted by BindDeviceStyle and is stored as
                // null; the device and accessory type placeholders are detected by their value
                // "0".
                _operator.DeviceStyle = ddlOperatorDeviceStyle.SelectedIndex == 0 ? null : ddlOperatorDeviceStyle.SelectedValue;
                if (ddlAccessoryType.SelectedValue == "0")
                {
                    _operator.AccessoryTypeID = null;
                }
                else
                {
                    _operator.AccessoryTypeID = Convert.ToInt32(ddlAccessoryType.SelectedValue);
                }
                _operator.IsSignOnFile = chkSignatureOnFile.Checked;
                // A signed date is kept only when signature-on-file is checked and a date was
                // entered; otherwise it is cleared.
                if (_operator.IsSignOnFile && !string.IsNullOrEmpty(txtSignedDate.Text))
                {
                    _operator.SignedDate = Convert.ToDateTime(txtSignedDate.Text);
                }
                else
                {
                    _operator.SignedDate = null;
                }
                _operator.Note = txtOperatorNote.Text;
                // A section loaded from an existing operator is saved at once and
                // SaveOccupantFromExistingOperator is called with the found operator's ID and the
                // saved ID; a CustomerID of 0 or null falls back to the new customer ID.
                if (!string.IsNullOrEmpty(this.isExistingOperatorID.Value) && Convert.ToInt32(this.isExistingOperatorID.Value) > 0 && !string.IsNullOrEmpty(this.hdnisExistingOperator.Value) && Convert.ToBoolean(this.hdnisExistingOperator.Value))
                {
                    _operator.CustomerID = (_operator.CustomerID > 0 ? _operator.CustomerID : newCustomerID);
                    var operatorID = new OperatorEntity().Save(_operator);
                    new OccupantEntity().SaveOccupantFromExistingOperator(Convert.ToInt32(this.isExistingOperatorID.Value), operatorID);
                }
            }
            else
            {
                // With payorOperatorSame unticked, the default operator, if any, is the repeater
                // row marked default; the main section becomes an ordinary operator added to the
                // non-default list.
                var operators = operatorList.Where(x => x.IsDefault == true).FirstOrDefault();
                if (operators != null)
                {
                    _operator = operators;
                }
                operatorList = operatorList.Where(x => x.IsDefault == false).ToList();
                Operator otherOperator = new Operator();
                // The main section keeps the ID that SetAllOtherOperator or AddSearcedOperator put
                // in hdfSingOnFileOperatorID; Convert.ToInt32 needs that field to hold a number.
                otherOperator.ID = Convert.ToInt32(this.hdfSingOnFileOperatorID.Value);
                otherOperator.FirstName = txtOperatorFirstName.Text.Trim();
                otherOperator.LastName = txtOperatorLastName.Text.Trim();
                otherOperator.MiddleName = txtOperatorMiddleName.Text.Trim();
                otherOperator.LicenceNo = txtOperatorLicenceNo.Text.Trim();
                otherOperator.EmailId = txtOperatorEmail.Text;
                if (string.IsNullOrEmpty(txtOperatorExpiryDate.Text) || string.IsNullOrEmpty(txtOperatorLicenceNo.Text))
                {
                    otherOperator.ExpiryDate = null;
                }
                else
                {
                    otherOperator.ExpiryDate = Convert.ToDateTime(txtOperatorExpiryDate.Text);
                }
                if (string.IsNullOrEmpty(txtOperatorDOB.Text))
                {
                    otherOperator.DOB = null;
                }
                else
                {
                    otherOperator.DOB = Convert.ToDateTime(txtOperatorDOB.Text);
                }
                otherOperator.CustomerID = customerID;
                otherOperator.IsDefault = false;
                if (txtOperatorCellAreaCode.Text.Length > 0 && txtOperatorCellPhone1.Text.Length > 0 && txtOperatorCellPhone2.Text.Length > 0)
                {
                    otherOperator.CellNumber = "(" + txtOperatorCellAreaCode.Text.Trim() + ")" + txtOperatorCellPhone1.Text.Trim() + '-' + txtOperatorCellPhone2.Text.Trim();
                }
                if (txtOperatorHomeAreaCode.Text.Length > 0 && txtOperatorHomePhone1.Text.Length > 0 && txtOperatorHomePhone2.Text.Length > 0)
                {
                    otherOperator.HomeNumber = "(" + txtOperatorHomeAreaCode.Text.Trim() + ")" + txtOperatorHomePhone1.Text.Trim() + '-' + txtOperatorHomePhone2.Text.Trim();
                }
                otherOperator.HeightFeet = Convert.ToInt32(ddlOperatorFeet.SelectedValue);
                otherOperator.HeightInch = Convert.ToInt32(ddlOperatorInches.SelectedValue);
                if (txtOperatorWeight.Text.Trim() == string.Empty)
                {
                    otherOperator.Weight = null;
                }
                else
                {
                    otherOperator.Weight = Convert.ToInt32(txtOperatorWeight.Text.Trim());
                }
                if (ddlOperatorDeviceType.SelectedValue == "0")
                {
                    otherOperator.DeviceTypeID = null;
                }
                else
                {
                    otherOperator.DeviceTypeID = Convert.ToInt32(ddlOperatorDeviceType.SelectedValue);
                }
                otherOperator.DeviceStyle = ddlOperatorDeviceStyle.SelectedIndex == 0 ? null : ddlOperatorDeviceStyle.SelectedValue;
                if (ddlAccessoryType.SelectedValue == "0")
                {
                    otherOperator.AccessoryTypeID = null;
                }
                else
                {
                    otherOperator.AccessoryTypeID = Convert.ToInt32(ddlAccessoryType.SelectedValue);
                }
                otherOperator.IsSignOnFile = chkSignatureOnFile.Checked;
                if (otherOperator.IsSignOnFile && !string.IsNullOrEmpty(txtSignedDate.Text))
                {
                    otherOperator.SignedDate = Convert.ToDateTime(txtSignedDate.Text);
                }
                else
                {
                    otherOperator.SignedDate = null;
                }
                otherOperator.Note = txtOperatorNote.Text;

                // Same existing-operator handling as the default branch: saved at once, then
                // SaveOccupantFromExistingOperator is called with the found and the saved operator
                // IDs.
                if (!string.IsNullOrEmpty(this.isExistingOperatorID.Value) && Convert.ToInt32(this.isExistingOperatorID.Value) > 0 && !string.IsNullOrEmpty(this.hdnisExistingOperator.Value) && Convert.ToBoolean(this.hdnisExistingOperator.Value))
                {
                    otherOperator.CustomerID = (otherOperator.CustomerID > 0 ? otherOperator.CustomerID : newCustomerID);
                    var operatorID = new OperatorEntity().Save(otherOperator);
                    new OccupantEntity().SaveOccupantFromExistingOperator(Convert.ToInt32(this.isExistingOperatorID.Value), operatorID);
                }

                // The main section is added after the default rows were filtered out, so it always
                // ends up among the non-default operators.
                operatorList.Add(otherOperator);
            }
            // Customer, default operator and other operators are saved together, then documents,
            // then the gateway customer profile is updated with the email and formatted name. The
            // redirect to the list with status=s happens only if all succeed; passing false keeps
            // Response.Redirect from ending the request at once.
            try
            {
                customerEntity.SaveCustomerWithOperator(customer, _operator, operatorList);

                SaveDocumentToDB(customer.ID);

                AuthorizeNetPaymentUtility authorizeNetPaymentUtility = new AuthorizeNetPaymentUtility();
                authorizeNetPaymentUtility.UpdateCustomerProfile(customer.AuthorizedProfileID, customer.EmailAddress, CommonHelper.SetNameInFormate(customer.FirstName, Convert.ToString(customer.MiddleName), customer.LastName).Trim());

                Response.Redirect("ListCustomer.aspx?status=s", false);

            }
            catch (Exception ex)
            {
                // Any exception from these steps is shown with its message and no redirect
                // happens, so the user stays on the form.
                CommonHelper.ShowMessage(MessageType.Error, "Error at save record : " + ex.Message, divMsg, lblMsg);
            }
        }

        /// <summary>
        /// Generates the password.
        /// </summary>
        /// <param name="passwordLength">Length of the password.</param>
        /// <returns></returns>
        private string generatePassword(int passwordLength)
        {
            // The alphabet is 61 comma-separated characters: 23 lower-case letters, 24 upper-case
            // letters, the digits 2 to 9 and six symbols. Split leaves no empty entry, because
            // each of the first two parts ends in a comma that the next part continues.
            string sPasswordChar;
            sPasswordChar = "a,b,c,d,e,f,g,h,j,k,m,n,p,q,r,s,t,u,v,w,x,y,z,";
            sPasswordChar += "A,B,C,D,E,F,G,H,J,K,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z,";
            sPasswordChar += "2,3,4,5,6,7,8,9,@,#,$,%,&,?";
            char[] split = { ',' };
            string[] arrPasswordChar = sPasswordChar.Split(split);

            string tempPassword = "";
            string generate = "";
            using (System.Security.Cryptography.RandomNumberGenerator rand = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                // Each character takes four fresh bytes from the cryptographic generator, read as
                // an unsigned 32-bit number and reduced modulo 61; a value of 130 gives 130 % 61 =
                // 8, the ninth entry, 'j'.
                byte[] randomBytes = new byte[4];
                for (int g = 0; g < passwordLength; g++)
                {
                    rand.GetBytes(randomBytes);
                    int index = (int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)arrPasswordChar.Length);
                    generate = arrPasswordChar[index];
                    tempPassword = tempPassword + generate;
                }
            }
            return tempPassword;
        }

        /// <summary>
        /// Writes the session document list: entries with DBId 0 are new and are written to disk
        /// and inserted; entries with a DBId have only their delete flag and updater saved. A new
        /// entry deleted before saving is still written, with IsDelete true.
        /// </summary>
        private void SaveDocumentToDB(long customerID)
        {
            CustomerDocumentEntity customerDocumentEntity = new CustomerDocumentEntity();
            foreach (var item in otherDocument)
            {
                if (item.DBId == 0)
                {
                    CustomerDocument customerDocument = customerDocumentEntity.Create();
                    customerDocument.IsDelete = item.IsDelete;
                    customerDocument.CreatedBy = Helper.Authentication.GetLoggedUserID();
                    customerDocument.CreatedDate = item.CreatedDate;
                    customerDocument.CustomerId = customerID;
                    customerDocument.MimeType = item.MimeType;
                    customerDocument.OrignialFileName = item.OrignialFileName.Replace(",", "");
                    // The disk name is CustID_, the customer ID, an underscore, a 32-hex-digit
                    // GUID and the extension, so customer 42 with a PDF gets CustID_42_ plus 32
                    // hex digits plus .pdf and names do not collide. The extension comes from
                    // FileName, built by btnFileUpload_Click from the upload.
                    var getFileName = "CustID_" + Convert.ToString(customerDocument.CustomerId) + "_" + Guid.NewGuid().ToString("N") + Path.GetExtension(item.FileName);
                    File.WriteAllBytes(ConfigurationManager.AppSettings["DocumentPath"] + getFileName, item.FileContent);
                    customerDocument.FileName = getFileName;
                    customerDocument.OrignialFileName = getFileName;
                    customerDocumentEntity.Save(customerDocument);
                }
                else
                {
                    CustomerDocument cd = customerDocumentEntity.GetCustomerDocumentsById(item.DBId);
                    if (cd != null)
                    {
                        cd.IsDelete = item.IsDelete;
                        cd.UpdatedBy = Helper.Authentication.GetLoggedUserID();
                        customerDocumentEntity.Save(cd);
                    }
                }
            }

        }

        /// <summary>
        /// Gets the another operator.
        /// </summary>
        /// <param name="customerid">The customerid.</param>
        /// <returns></returns>
        private List<Operator> GetAnotherOperator(long customerid)
        {
            // Turns each repeater row into an Operator: a positive OperatorId loads that record so
            // unchanged columns are kept, anything else creates a new one. Optional values are
            // copied only when present, so an empty date, phone or weight leaves the loaded value
            // in place.
            List<OtherOperator> otherOperatorList = GetAnotherOperatorsFromRepeater();
            List<Operator> operatorList = new List<Operator>();
            OperatorEntity operatorEntity = new OperatorEntity();
            foreach (OtherOperator otherOperator in otherOperatorList)
            {
                Operator _operator = null;
                if (otherOperator.OperatorId > 0)
                {
                    _operator = operatorEntity.GetOperatorByID(otherOperator.OperatorId);
                }
                if (_operator == null)
                {
                    _operator = operatorEntity.Create();
                }
                if (_operator != null)
                {
                    // ID and CustomerID come from the row and the saved customer, so every record
                    // in the result belongs to that customer.
                    _operator.ID = otherOperator.OperatorId;
                    _operator.CustomerID = customerid;
                    _operator.IsDefault = otherOperator.IsDefault;
                    _operator.FirstName = otherOperator.FirstName;
                    _operator.LastName = otherOperator.LastName;
                    _operator.MiddleName = otherOperator.MiddleName;
                    _operator.LicenceNo = otherOperator.LicenceNo;
                    _operator.EmailId = otherOperator.EmailId;
                    if (otherOperator.ExpiryDate.HasValue)
                    {
                        _operator.ExpiryDate = (otherOperator.ExpiryDate.Value);
                    }
                    if (otherOperator.DOB.HasValue)
                    {
                        _operator.DOB = (otherOperator.DOB.Value);
                    }
                    if (otherOperator.Cell1.Length > 0 && otherOperator.Cell2.Length > 0 && otherOperator.Cell3.Length > 0)
                    {
                        _operator.CellNumber = "(" + otherOperator.Cell1 + ")" + otherOperator.Cell2 + '-' + otherOperator.Cell3;
                    }
                    if (otherOperator.Home1.Length > 0 && otherOperator.Home2.Length > 0 && otherOperator.Home3.Length > 0)
                    {
                        _operator.HomeNumber = "(" + otherOperator.Home1 + ")" + otherOperator.Home2 + '-' + otherOperator.Home3;
                    }
                    _operator.HeightFeet = Convert.ToInt32(otherOperator.Feet);
                    _operator.HeightInch = Convert.ToInt32(otherOperator.Inches);
                    if (otherOperator.Weight.Trim() != string.Empty)
                    {
                        _operator.Weight = Convert.ToInt32(otherOperator.Weight);
                    }
                    // Device and accessory type are never empty from the repeater, so their
                    // placeholder "0" is converted and stored as 0, not as null as in the main
                    // section.
                    if (otherOperator.DeviceTypeID != string.Empty)
                    {
                        _operator.DeviceTypeID = Convert.ToInt32(otherOperator.DeviceTypeID);
                    }

                    _operator.DeviceStyle = !string.IsNullOrEmpty(otherOperator.DeviceStyle) ? otherOperator.DeviceStyle : null;
                    if (otherOperator.AccessoryTypeID != string.Empty)
                    {
                        _operator.AccessoryTypeID = Convert.ToInt32(otherOperator.AccessoryTypeID);
                    }
                    _operator.IsSignOnFile = otherOperator.IsSignOnFile;
                    if (otherOperator.IsSignOnFile)
                    {
                        if (otherOperator.SignDate.HasValue)
                        {
                            _operator.SignedDate = (otherOperator.SignDate.Value);
                        }
                    }
                    _operator.Note = otherOperator.Note;

                    // Rows from an existing operator are saved immediately and
                    // SaveOccupantFromExistingOperator is called with the found and saved IDs;
                    // this runs inside SaveData before the second default check, so it happens
                    // even if that check then stops the save.
                    if (otherOperator.isExistingOperator && otherOperator.isExistingOperatorID != 0)
                    {

                        var resultOperatorID = new LANVOLIO.BAL.OperatorEntity().Save(_operator);
                        new LANVOLIO.BAL.OccupantEntity().SaveOccupantFromExistingOperator(
                            otherOperator.isExistingOperatorID, resultOperatorID);
                    }

                    operatorList.Add(_operator);
                }
            }
            return operatorList;
        }

        /// <summary>
        /// In add mode customerID is 0, so the ID comes from hdnCustomerID and the add-card link is
        /// updated; Convert.ToInt32 throws if that field is empty. The empty-state row shows only
        /// when no card is returned.
        /// </summary>
        private void BindCustomerCreditCardDetail()
        {
            if (customerID == 0)
            {
                customerID = Convert.ToInt32(hdnCustomerID.Value);
                lnkAddCreditCardlink.HRef = "AddCustomerCreditCard.aspx?id=" + customerID.ToString();
            }
            AuthorizedPaymentProfileEntity authorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();
            List<AuthorizedPaymentProfile> paymentData = authorizedPaymentProfileEntity.GetAllAuthorizedPaymentProfileByCustomerID(customerID);
            rptCreditCardInformation.DataSource = paymentData;
            rptCreditCardInformation.DataBind();
            trCardNoInformation.Visible = false;
            if (paymentData.Count == 0)
            {
                trCardNoInformation.Visible = true;
            }
        }

        private void BindCustomerDocument()
        {
            // Only entries not flagged deleted are shown. Deletion before saving only flags an
            // entry, so its Id stays in use and the count behind new Ids never shrinks. The
            // empty-state row shows when none remain visible.
            rptCustomerDocument.DataSource = otherDocument.Where(x => x.IsDelete == false);
            rptCustomerDocument.DataBind();
            trCustomerDocument.Visible = false;
            if (otherDocument != null)
            {
                if (otherDocument.Where(x => x.IsDelete == false).Count() == 0)
                {
                    trCustomerDocument.Visible = true;
                }
            }
        }

        /// <summary>
        /// Joins address parts with ', '. An empty running address takes the next part as it is and
        /// empty parts are skipped, so 'A', '' and 'B' give 'A, B'; only appended parts are
        /// trimmed.
        /// </summary>
        private string ConcatAddressField(string address, string partialAddress)
        {
            if (string.IsNullOrEmpty(address))
            {
                address = partialAddress;
            }
            else if (!string.IsNullOrEmpty(partialAddress))
            {
                address += ", " + partialAddress.Trim();
            }
            return address;
        }

        /// <summary>
        /// Saves a placeholder operator so a record exists for the sign-on-file location, then
        /// ApplySignOnFileLocation is called with the new and the existing operator IDs. The new ID
        /// is read from the object after Save, so Save must fill in ID; in add mode CustomerID is
        /// null.
        /// </summary>
        private long CreateOperatorWithExistingSignOnFileData(long existingOperatorID, bool isDefault)
        {
            long newNormalOperatorID = 0;

            OperatorEntity operatorEntity = new OperatorEntity();
            Operator normalOperator = new Operator();
            normalOperator.LastName = "testopt"; // these name field in db are required, hence this stub, will be updated as soon as we get the signonfile location
            normalOperator.FirstName = "";
            normalOperator.MiddleName = "";
            normalOperator.IsDefault = isDefault;
            if (customerID != 0)
            {
                normalOperator.CustomerID = customerID;
            }
            else
            {
                normalOperator.CustomerID = null;
            }
            operatorEntity.Save(normalOperator);
            newNormalOperatorID = normalOperator.ID;

            CustomerEntity customerEntity = new CustomerEntity();
            customerEntity.ApplySignOnFileLocation(newNormalOperatorID, existingOperatorID);

            return newNormalOperatorID;
        }

        #region Gridview & Upload File

        /// <summary>
        /// Static page method for client-side calls: it cannot reach page controls or instance
        /// fields and returns the last names that the customer store finds for searchText.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static List<string> BindAutoCompleteLastName(string searchText)
        {
            CustomerEntity customerEntity = new CustomerEntity();
            return customerEntity.GetCustomerLastNameSearchText(searchText);
        }

        /// <summary>
        /// CommandArgument is the page-local document Id, not the database ID. Delete only flags
        /// the matching entry so SaveDocumentToDB can update it on save; download streams the bytes
        /// held in memory with the stored MIME type. Exceptions from either command are discarded.
        /// </summary>
        protected void rptDocument_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            try
            {
                // For Delete Customer Existing Document
                if (e.CommandName.ToLower() == "deletedocument" && e.CommandArgument != null && Convert.ToInt64(e.CommandArgument) > 0)
                {

                    // For Uploaded Document
                    if (otherDocument != null)
                    {
                        // Flags the entries inside the session list itself, so the flag is still
                        // there on later postbacks.
                        otherDocument.Where(x => x.Id == Convert.ToInt64(e.CommandArgument)).ToList().ForEach(x => { x.IsDelete = true; });
                    }
                    // For Rebind GridView
                    BindCustomerDocument();
                }

                if (e.CommandName.ToLower() == "downloaddocument" && e.CommandArgument != null && Convert.ToInt64(e.CommandArgument) > 0)
                {
                    OtherDocument otherDoc = otherDocument.Where(x => x.Id == Convert.ToInt64(e.CommandArgument)).FirstOrDefault();
                    if (otherDoc != null)
                    {
                        MemoryStream ms = new MemoryStream(otherDoc.FileContent);
                        // The attachment is named by the entry's OrignialFileName, and
                        // Response.End stops further page processing once the bytes are written.
                        Response.AppendHeader("content-disposition", "attachment; filename=" + otherDoc.OrignialFileName);
                        Response.ContentType = otherDoc.MimeType;
                        Response.Buffer = true;
                        ms.WriteTo(Response.OutputStream);
                        Response.End();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// For Upload file bytes in array
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public byte[] FileToByteArray(string fileName)
        {
            // Reads the whole file into memory; the length from FileInfo tells ReadBytes how many
            // bytes to read.
            byte[] buffer = null;
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            long numBytes = new FileInfo(fileName).Length;
            buffer = br.ReadBytes((int)numBytes);
            fs.Close();
            fs.Dispose();
            br.Close();

            return buffer;
        }

        protected void btnFileUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Accepts one file: if its extension passes ValidateFileType, the bytes, a
                // generated name and a registry-derived MIME type are added to the session list
                // and the list is rebound; other extensions show an error. Both paths register a
                // script that scrolls to the document area.
                if (fileUploadDocument.HasFile)
                {
                    if (ValidateFileType(fileUploadDocument.FileName))
                    {
                        OtherDocument otherDoc = new OtherDocument();
                        // Only the uploaded file's extension is kept, so scan.PDF yields a name
                        // ending in .PDF; SaveDocumentToDB later swaps it for a GUID-based disk
                        // name.
                        var getNewFileName = "CustID_" + Convert.ToString(otherDoc.CustomerId) + System.IO.Path.GetExtension(fileUploadDocument.FileName);
                        otherDoc.OrignialFileName = getNewFileName;
                        otherDoc.DBId = 0;
                        // Id = count + 1 stays unique because deleted entries are only flagged:
                        // with Ids 1 and 2 and Id 2 deleted, the count is still 2 and the upload
                        // gets 3.
                        otherDoc.Id = otherDocument.Count() + 1;
                        otherDoc.CreatedDate = DateTime.Now;
                        otherDoc.FileName = getNewFileName;
                        otherDoc.MimeType = GetMimeType(fileUploadDocument.FileName);
                        otherDoc.FileContent = fileUploadDocument.FileBytes;
                        otherDocument.Add(otherDoc);
                        BindCustomerDocument();
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "CallMyFunction", "scrollToDocumentArea()", true);
                      
                    }
                    else
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Invalid file.", divMsg, lblMsg);
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "CallMyFunction", "scrollToDocumentArea()", true);
                        
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// For validate file type
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ValidateFileType(string fileName)
        {
            // Only the extension counts, compared in lower case: report.PDF passes, photo.gif
            // fails, and a name with no extension gives an empty string and fails. File contents
            // are not examined.
            string ext = Path.GetExtension(fileName);

            switch (ext.ToLower())
            {
                case ".pdf":
                    return true;
                case ".jpg":
                    return true;
                case ".jpeg":
                    return true;
                case ".png":
                    return true;
                default:
                    break;
            }
            return false;
        }

        private string GetMimeType(string fileName)
        {
            // Looks the extension up under HKEY_CLASSES_ROOT and reads its Content Type value,
            // falling back to application/unknown when the key or value is missing; the result
            // depends on what is registered on the server.
            string mimeType = "application/unknown";
            string ext = System.IO.Path.GetExtension(fileName).ToLower();
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ext);
            if (regKey != null && regKey.GetValue("Content Type") != null)
            {
                mimeType = regKey.GetValue("Content Type").ToString();
            }

            return mimeType;
        }
        #endregion

        protected void validateOccupant_Click(object sender, EventArgs e)
        {
            // Only shows a message; no occupant is added or checked here.
            CommonHelper.ShowMessage(MessageType.Error, "Please save Operator first to Add/View Occupant", divMsg, lblMsg);
        }


        protected void btnExport_Click(object sender, EventArgs e)
        {
             
            // Builds the profile HTML first, then loads the customer again only to name the PDF
            // FirstName_LastName; an exception from GenerateCustomerProfileHTML stops the export
            // before the PDF is made.
            string htmlString = GenerateCustomerProfileHTML();
            CustomerEntity customerEntity = new CustomerEntity();
            Customer customer = customerEntity.GetCustomerByID(customerID);

            string name = customer.FirstName + "_" + customer.LastName;
            HiQPdfEntity hiQPdfEntity = new HiQPdfEntity();
            hiQPdfEntity.GeneratePDF(htmlString, name);
        }


        public string GenerateCustomerProfileHTML()
        {
            try
            {
                // Collects the default operator and the others, then sorts descending on
                // IsDefault, which puts true before false, so the default operator prints first.
                List<Operator> operatorList = new List<Operator>();
                var defaultOperator = new OperatorEntity().GetDefaultOperatorByCustomerID(customerID);
                if (defaultOperator != null)
                {
                    operatorList.Add(defaultOperator);
                }
                var otherOperatorList = new OperatorEntity().GetAllOtherOperatorByCustomerID(customerID);
                if (otherOperatorList != null && otherOperatorList.Count > 0)
                {
                    operatorList.AddRange(otherOperatorList);
                }
                operatorList = operatorList.OrderByDescending(x => x.IsDefault).ToList();

                Customer customer = new CustomerEntity().GetCustomerByID(customerID);
                List<CustomerDocument> customerDocumentList = new CustomerDocumentEntity().GetAllCustomerDocumentsByCustomerId(customerID);
                List<AuthorizedPaymentProfile> AuthorizedPaymentProfileList = new AuthorizedPaymentProfileEntity().GetAllAuthorizedPaymentProfileByCustomerID(customerID);
                // Each card becomes a row with name, phone, joined address, card type, last four
                // digits and expiry; with no cards a single row spanning the eight columns says
                // so.
                string cardInformation = string.Empty;
                if (AuthorizedPaymentProfileList != null && AuthorizedPaymentProfileList.Count > 0)
                {
                    foreach (var item in AuthorizedPaymentProfileList)
                    {
                        string alladdress = string.Empty;
                        alladdress = item.Address1;
                        alladdress = ConcatAddressField(alladdress, item.Address2);
                        alladdress = ConcatAddressField(alladdress, item.City);
                        alladdress = ConcatAddressField(alladdress, item.StateID.HasValue ? item.State.StateName : string.Empty);
                        alladdress = ConcatAddressField(alladdress, item.Zip);
                        cardInformation = cardInformation + "<tr>";
                        cardInformation = cardInformation + "<tr><td>" + item.FirstName + "</td><td>" + item.MiddleName + "</td><td>" + item.LastName + "</td><td>" + item.Phone + "</td><td>" + alladdress + "</td><td>" + item.CardType.CardTypeName + "</td><td>" + item.CardLastFourDigit + "</td><td>" + item.CardExpDate.ToString() + "</td></tr>";
                    }
                }
                else
                {
                    cardInformation = "<tr><td colspan = '8' align = 'center'>Card Information not found</td></tr> ";
                }
                string documentInformation = string.Empty;
                // Each stored document adds a row with its stored name; with none a single
                // placeholder row is written.
                if (customerDocumentList != null && customerDocumentList.Count > 0)
                {
                    foreach (var item in customerDocumentList)
                    {
                        documentInformation = documentInformation + "<tr>";
                        documentInformation = documentInformation + "<tr><td>" + item.OrignialFileName + "</td></tr>";
                    }
                }
                else
                {
                    documentInformation = "<tr><td colspan = '8' align = 'center'>Document not found</td></tr> ";
                }
                string htmlstring = string.Empty;
                // The head carries inline CSS for the layout, and the whole document is built as
                // one string for the PDF generator.
                htmlstring = htmlstring + "<html><head>";
                htmlstring = htmlstring + "<meta charset='utf-8'><meta name = 'viewport' content = 'width=device-width, initial-scale=1.0'> ";
                htmlstring = htmlstring + "<style type='text/css' type='text/css'>*{box-sizing: border-box;}.container {float:left; padding: 10px; background-color: #fff;}.row {float:left;width:100%;margin-left:-15px;margin-right:-15px;} [class*='col-']{-ms-flex: 0 0 100%; flex: 0 0 100%; max-width: 100%;padding: 0 15px;}.list-unstyled {padding-left: 0;list-style: none;} .page-title{font-size: 17px; color: #333333; font-family: 'bitterregular';float:left;width:100%; padding-bottom: 10px;margin-bottom: 15px;border-bottom: 1px solid #DDDDDD;margin-top: 0;} .customer-pdf {padding: 15px 30px; width:100%;float:left;}.customer-info{width:100%;float:left;margin-bottom:10px;}.customer-info-wrap{background-color: #f6f6f6; border: 1px solid #dddddd;padding: 10px; float:left;width:100%;}.col-md-6 {-ms-flex: 0 0 50%; flex: 0 0 50%; max-width: 50%; float:left;width:50%;} .common-form{width:100%;float:left;}.common-form.form-group {margin-bottom: 5px;display: -ms-flexbox; display: flex; -ms-flex-wrap: wrap; flex-wrap: wrap;float:left;width:100%; }.common-form label{width: 120px; float: left; margin-right: 8px; font-size: 13px; color: #333333; font-family: Arial, Helvetica, sans-serif;line-height: 24px;} .customer-info-wrap>.page-title { border-bottom: none; margin-bottom: 5px; }.common-form label span { float: right; }.common-form input, .common-form select, .common-form textarea{border: solid 1px #333; background: #fff; border-radius: 3px; -moz-border-radius: 3px; -webkit-border-radius: 3px; width: 50%; padding: 6px 5px; font-size: 15px; color: #333333; float:left;} .common-form input[type = 'checkbox'] { width: auto; margin: 0 5px 0 0;float:left; }.donotmail { margin-left: 5px;float:left;font-size:10px; }.common-form textarea { width: 100%; resize: none; } table {border-collapse: collapse; border-spacing: 0;float;left;width:100%;}table th{font-size: 11px; font-weight: bold; font-family: Arial, Helvetica, sans-serif;border:1px solid #ddd; color: #333333; background: #f4f4f4;   padding: 8px 4px 8px 4px;text-align: left;}table td{font-size: 15px; font-family: Arial, Helvetica, sans - serif; color: #333333; background-color:#fff; padding: 8px 4px 5px 4px; word-wrap: break-word;border:1px solid #ddd;} table th:last - child { text - align: center; }table td:last-child { text-align: center; }.credit-card-info {border: 1px solid #dddddd;background-color: #f6f6f6;padding: 10px;margin-bottom: 10px; width:100%; float:left;} .add-operator {padding: 10px; margin-bottom: 15px; border: 1px solid #dddddd;background-color:#f6f6f6;float:left;width:100%;}.add-operator-wrap {float:left;width:100%;}.add-operator-wrap + .add-operator-wrap{border-top: 1px solid #ddd;margin-top: 30px; padding-top: 15px;background-color: #f6f6f6;} .add-operator-wrap span { font-size: 15px; display: -ms-flexbox; display: flex; -ms-flex-wrap: wrap; flex-wrap: wrap; -ms-flex-align: center; align-items: center; } .checkbox-note { display: -ms-flexbox; display: flex; -ms-flex-wrap: wrap; flex-wrap: wrap; -ms-flex-align: center; align-items: center; margin-bottom: 8px; float:left; } .add-operator>.page-title { border-bottom: none; margin-bottom: 0; }.add-operator .common-form textarea{ width: 84.5%; } .col-md-6 { -ms-flex: 0 0 50%; flex: 0 0 50%; max-width: 50%; width:50%; float:left; width:50%;}.col-md-4 {-ms-flex: 0 0 33.333333%; flex: 0 0 33.333333%; max-width: 33.333333%; width:33.333333%;float:left; } .occupant-list  {float:left;width:100%; margin-top: 10px;padding: 5px;background-color: #fff;padding: 25px 15px; }.occupant-list .occupant-form{ border-bottom:1px solid #ddd;float:left;width:100%; margin-bottom:15px;} .occupant-list .occupant-form:last-child {border-bottom:none;margin-bottom:0;}.occupant-form{float:left:width:100%;}.col-md-12{ -ms-flex: 0 0 100%; flex: 0 0 100%; max-width: 100%; width:100%; float:left; width:100%;}.alternate-contact{float:left:width:100%;}.alternate-contact-wrap{background-color:#f6f6f6;border:1px solid #dddddd;float:left;width:100%;padding:10px;}.alternate-contact-wrap .common-form .form-group{width:100%;float:left;display:block;}.address {width:251px !important;text-overflow:ellipsis;-webkit-appearance: value;-moz-appearance:value; appearance: value;line-height:1;height:auto;white-space: nowrap;overflow: hidden!important; }.address.device {width:166px !important;}.address.Ocpdevice {width:160px !important;}.form-group {display:block !important;width:100% !important; float:left !important;}.notes {text-overflow:ellipsis;-webkit-appearance: value;-moz-appearance:value; appearance: value;white-space: nowrap;overflow: hidden!important; }.textOverflow {text-overflow:ellipsis;white-space: nowrap;overflow: hidden!important; }</style></head><body>";

                // Checkbox markup follows IsSendEmail, and dates equal to DateTime.MinValue count
                // as missing and print as empty.
                string DonotMail = customer.IsSendEmail == true ? "<input type = 'checkbox' checked>" : "<input type = 'checkbox'>";
                string DoB = customer.DOB.HasValue && customer.DOB != DateTime.MinValue ? Convert.ToDateTime(customer.DOB).ToString("MM/dd/yyyy") : string.Empty;
                string ExpirationDate = customer.ExpiryDate.HasValue && customer.ExpiryDate != DateTime.MinValue ? Convert.ToDateTime(customer.ExpiryDate).ToString("MM/dd/yyyy") : string.Empty;

                // Blank lines are removed and trailing whitespace trimmed: lines 'a', '', '  ' and
                // 'b' become 'a' and 'b' on consecutive lines.
                string formattedNote = !string.IsNullOrEmpty(customer.Note)? Regex.Replace(customer.Note, @"^\s*$\n", String.Empty, RegexOptions.Multiline).TrimEnd() : string.Empty;
                htmlstring = htmlstring + "<div class='customer-pdf'>";
                htmlstring = htmlstring + @"<div class='container'><h2 class='page-title'>" + customer.FirstName + " " + customer.LastName + @" Details </h2><ul class='row list-unstyled customer-info'><li class='col-md-6'><div class='customer-info-wrap'><h2 class='page-title'>Personal Detail</h2><form class='common-form'><div class='form-group'><label for='first-name'>First Name <span>:</span></label><input type = 'text' name = 'first-name' id = first-name' class='textOverflow new' value = " + customer.FirstName +
                                      @"></ div > <div class='form - group'><label for= 'middle-name'> Middle Name<span>:</span ></label ><input type = 'text' name = 'middle-name' id = 'middle-name' value=" + customer.MiddleName + @"></div> <div class='form-group'><label for='last-name'>Last Name<span>:</span></label><input type = 'text' class='textOverflow' name= 'last-name' id= 'last-name' value=" + customer.LastName +
                                      @"></div> <div class='form-group'><label for='dob'>Date of Birth<span>:</span></label><input type = 'text' name='dob' id='dob' value=" + DoB +
                                      @"></div> <div class='form-group'><label for='cell'>Cell<span>:</span></label><input type = 'text' value=" + customer.CellNumber +
                                      "" + @"></div><div class='form-group'><label for='home'>Home<span>:</span></label><input type = 'text' id='home' value=" + customer.HomeNumber +
                                      @"></div> <div class='form-group'><label for='email'>Email<span>:</span></label><input type = 'email' name='email' value=" + customer.EmailAddress +
                                      @"> <span class='donotmail'>" + DonotMail + @"Do not Email</span></div> <div class='form-group'><label for='email'>License No.<span>:</span></label><input type = 'email' name='email' value=" + customer.LicenceNo +
                                      @"> <div class='form-group'><label for='expiration'>Expiration Date<span>:</span></label><input type = 'text' name= 'expiration' id= 'expiration' value=" + ExpirationDate +
                                      @"></div></form></div></li>";

                // State text is the looked-up state name when a positive state ID is stored,
                // otherwise the free-text state.
                string billingStateName = customer.BillStateID != null && customer.BillStateID > 0 ? GetStateName(Convert.ToInt32(customer.BillStateID)) : customer.OtherBillState;
                htmlstring = htmlstring + "<li class='col-md-6'><div class='customer-info-wrap'><h2 class='page-title'>Billing Address</h2><form class='common-form'> <div class='form-group'><label for='address'>Address 1<span>:</span></label><textarea type = 'text' name='Address' id='address-two' rows='1' cols='50' class='address'>" + customer.BillAddress1 + "</textarea></div><div class='form-group'><label for='address-two'>Address 2<span>:</span></label><textarea type = 'text' name='Address' id='address-two' rows='1' cols='50' class='address'>" + customer.BillAddress2 + @"</textarea></div><div class='form-group'><label for='city'>City<span>:</span></label><textarea type = 'text' name='BillCity' id='BillCity' rows='1' cols='50' class='address'>" + customer.BillCity +
                               "</textarea></div> <div class='form-group'><label for='state'>State<span>:</span></label><textarea type = 'text' name='BillState' id='BillState' rows='1' cols='50' class='address'>" + billingStateName + @"</textarea></div> <div class='form-group'><label for='zip'>Zip<span>:</span></label><input type = 'text' name='zip' id='zip' value=" + customer.BillZip +
                               "" + @"></div> <div class='form-group'><label for='country'>Country<span>:</span></label><input type = 'text' name='country' class='textOverflow' id='country' value=" + customer.OtherBillCountry + @"></div> <div class='form-group'><label>&nbsp;</label><input type = 'checkbox' name=''><span class='donotmail'> Check if Billing and Shipping Address are the same</span></div></form></div></li></ul>";
                string ShippingStateName = customer.ShipStateID != null && customer.ShipStateID > 0 ? GetStateName(Convert.ToInt32(customer.ShipStateID)) : customer.OtherShipState;

                htmlstring = htmlstring + @"<ul class='row list-unstyled customer-info'><li class='col-md-6'><div class='customer-info-wrap'><h2 class='page-title'>Shipping Address</h2><form class='common-form'> <div class='form-group'><label for='address'>Address 1<span>:</span></label><textarea type = 'text' name='Address' id='address-two' rows='1' cols='50' class='address'>" + customer.ShipAddress1 + "</textarea></div> <div class='form-group'><label for='address-two'>Address 2<span>:</span></label><textarea type = 'text' name='Address' id='address-two' rows='1' cols='50' class='address'>" + customer.ShipAddress2 + @"</textarea></div> <div class='form-group'><label for='city'>City<span>:</span></label><textarea type = 'text' name='ShipCity' id='ShipCity' rows='1' cols='50' class='address'>" + customer.ShipCity + @"</textarea></div> <div class='form-group'><label for='state'>State<span>:</span></label><textarea type = 'text' name='ShipState' id='ShipState' rows='1' cols='50' class='address'>" + ShippingStateName + "</textarea></div><div class='form-group'><label for='zip'>Zip<span>:</span></label><input type = 'text' name='zip' id='zip' value=" + customer.ShipZip + "" + @"></div> <div class='form-group'><label for='country'>Country<span>:</span></label><input type = 'text' class='textOverflow' name='country' id='country' value=" + customer.OtherShipCountry + @"></div></form></div></li>";
                htmlstring = htmlstring + "<li class='col-md-6'><div class='customer-info-wrap' style='min-height:285px'><h2 class='page-title'>Notes</h2> <form class='common-form'><div class='form-group'><textarea style='overflow:hidden;min-height:220px' rows = '7' cols='50'>" + formattedNote + @"</textarea></div></form></div></li></ul>";

                htmlstring = htmlstring + "<div class='credit-card-info'><h2 class='page-title'>Credit Card Information</h2>" +
                        "<table cellspacing = '0' cellpadding='0' border='0' width='100%'> <tr><th>First Name</th><th>Middle Name</th><th>Last Name</th><th>Phone</th><th>Address</th><th>Card Type</th><th>Card Number</th><th>Exp.Date</th></tr>" + cardInformation + "</table></div>";


                htmlstring = htmlstring + "<div class='credit-card-info'> <h2 class='page-title'>Document</h2>" +
                        "<table cellspacing = '0' cellpadding='0' border='0' width='100%'> <tr><th style = 'width: 80%;text-align: left;'>File Name</th></tr>" + documentInformation + "</table></div>";

                htmlstring = htmlstring + "<div class='add-operator'>";
                if (operatorList != null && operatorList.Count > 0)
                {
                    htmlstring += "<h2 class='page-title'>Operator/Occupant List</h2>";
                }
                // For each operator, the device type and accessory names are looked up only for
                // set, non-zero IDs, then that operator's occupants are listed beneath it.
                foreach (var item in operatorList)
                {
                    string IsDefault = item.IsDefault == true ? "<input type = 'checkbox' checked>" : "<input type = 'checkbox'>";
                    string deviceType = string.Empty;
                    if (Convert.ToString(item.DeviceTypeID) != "0" && !string.IsNullOrEmpty(Convert.ToString(item.DeviceTypeID)))
                    {
                        deviceType = GetDeviceTypeName(Convert.ToInt32(item.DeviceTypeID));
                    }

                    // A null AccessoryTypeID converts to 0 and gives an empty name without a
                    // lookup.
                    string accessoryType = Convert.ToInt32(item.AccessoryTypeID) > 0 ? GetAccessoryName(Convert.ToInt32(item.AccessoryTypeID)) : string.Empty;
                    string ExpDt = item.ExpiryDate.HasValue && item.ExpiryDate != DateTime.MinValue ? Convert.ToDateTime(item.ExpiryDate).ToString("MM/dd/yyyy") : string.Empty;
                    string ODt = item.DOB.HasValue && item.DOB != DateTime.MinValue ? Convert.ToDateTime(item.DOB).ToString("MM/dd/yyyy") : string.Empty;

                    string formattedOperatorNote = !string.IsNullOrEmpty(item.Note)? Regex.Replace(item.Note, @"^\s*$\n", String.Empty, RegexOptions.Multiline).TrimEnd() : string.Empty;
                    htmlstring = htmlstring + "<div class='add-operator-wrap'><div class='checkbox-note'> <span>" + IsDefault + "</span><span >✓ if the Payer/Comp Recipient and Operator are the same </span> </div><form class='common-form row' > <div class='col-md-4'><div class='form-group'> <label for='first-name'>First Name<span>:</span></label> <input type = 'text' name= 'first-name' class='textOverflow' id= 'first-name' value=" + item.FirstName + @"> </div></div><div class='col-md-4'> <div class='form-group'> <label for='middle-name'>Middle Name<span>:</span></label> <input type = 'text' name= 'middle-name' id= 'middle-name' value = " + item.MiddleName + @"></div></div><div class='col-md-4'> <div class='form-group'> <label for='last-name'>Last Name<span>:</span></label><input type = 'text' name= 'last-name' class='textOverflow' id= 'last-name' value = " + item.LastName + @"></div></div><div class='col-md-4'> <div class='form-group'> <label for='dob'>Date of Birth<span>:</span></label> <input type = 'text' name='dob' id='dob' value=" + ODt + "></div></div><div class='col-md-4'> <div class='form-group'><label for='cell'>Cell<span>:</span></label> <input type = 'text' name='name' id='cell' value=" + item.CellNumber + "> </div></div> <div class='col-md-4'><div class='form-group'><label for='home'>Home<span>:</span></label> <input type = 'text' name='name' id='home' value=" + item.HomeNumber + "></div></div><div class='col-md-4'><div class='form-group'> <label for='email'>Email<span>:</span></label><input type = 'email' name='email' class='textOverflow' value=" + item.EmailId + "></div></div> <div class='col-md-4'><div class='form-group'><label for='license'>License No.<span>:</span></label><input type = 'text' name= 'license' id= 'license' value= " + item.LicenceNo + "></div></div><div class='col-md-4'><div class='form-group'><label for='expiration'>Expiration Date<span>:</span></label> <input type = 'text' name= 'expiration' id= 'expiration' value= " + ExpDt + "></div></div><div class='col-md-4'><div class='form-group'><label for='expiration'>Height(ft.) <span>:</span></label> <input type = 'text' value= " + Convert.ToString(item.HeightFeet) + "></div></div><div class='col-md-4'><div class='form-group'><label for='expiration'>Height(in.) <span>:</span></label> <input type = 'text' name= 'expiration' id= 'expiration' value= " + Convert.ToString(item.HeightInch) + "></div></div><div class='col-md-4'><div class='form-group'><label for='expiration'>Weight(in lbs.) <span>:</span></label> <input type = 'text' value= " + Convert.ToString(item.Weight) + "></div></div><div class='col-md-4'><div class='form-group'> <label for='email'>Device Type<span>:</span></label><textarea type = 'text' rows='1' cols='50' class='address device'>" + deviceType + "</textarea></div></div> <div class='col-md-4'><div class='form-group'><label for='license'>Style<span>:</span></label><textarea type = 'text' rows='1' cols='50' class='address device'>" + item.DeviceStyle + "</textarea></div></div><div class='col-md-4'><div class='form-group'><label for='expiration'>Accessory Type<span>:</span></label> <textarea type = 'text' rows='1' cols='50' class='address device'>" + accessoryType + "</textarea></div></div><div class='col-md-12'> <div class='form-group'><label for='expiration'>Notes<span>:</span></label> <textarea style='overflow:hidden' cols = '50' rows='7'>" + formattedOperatorNote + "</textarea></div></div></form>";

                    // Occupants are fetched per operator by its ID; the heading is added only when
                    // the operator has at least one.
                    List<Occupant> occupantList = new OccupantEntity().OccupantList(item.ID);
                    htmlstring = htmlstring + "<div class='occupant-list'>";
                    if (occupantList != null && occupantList.Count > 0)
                    {
                        htmlstring = htmlstring + "<h2 class='page-title'>Occupant List for Operator (" + item.FirstName + " " + item.LastName + ")</h2>";
                    }
                    foreach (var itemoccupantList in occupantList)
                    {
                        string OIsDefault = itemoccupantList.IsDefault == true ? "<input type = 'checkbox' checked>" : "<input type = 'checkbox'>";
                        string deviceTypeo = string.Empty;
                        if (Convert.ToString(itemoccupantList.DeviceTypeID) != "0" && !string.IsNullOrEmpty(Convert.ToString(itemoccupantList.DeviceTypeID)))
                        {
                            deviceTypeo = GetDeviceTypeName(Convert.ToInt32(itemoccupantList.DeviceTypeID));
                        }

                        // An occupant's accessory type is held as a string; it is looked up only
                        // when it is neither "0" nor blank, and the trimmed text is converted.
                        string accessoryTypeo = itemoccupantList.AccessoryTypeID != "0" && !string.IsNullOrEmpty(itemoccupantList.AccessoryTypeID) && !string.IsNullOrEmpty(itemoccupantList.AccessoryTypeID.Trim()) ? GetAccessoryName(Convert.ToInt32(itemoccupantList.AccessoryTypeID.Trim())) : string.Empty;

                        string formattedOccupantNote = !string.IsNullOrEmpty(itemoccupantList.Notes)? Regex.Replace(itemoccupantList.Notes, @"^\s*$\n", String.Empty, RegexOptions.Multiline).TrimEnd() : string.Empty;
                        htmlstring = htmlstring + "<div class='occupant-form'><div class='checkbox-note'> <span>" + OIsDefault + "</span><span >✓ if the Operator and Occupant are the same </span> </div><form class='row common-form'>" +
                        "<div class='col-md-4'><div class='form-group'> <label for='first-name'>First Name <span>:</span></label><input type = 'text' name='' id='first-name' class='textOverflow' value = " + itemoccupantList.FirstName + "></div></div>" +
                        "<div class='col-md-4'><div class='form-group'><label for='middle-name'>Middle Name <span>:</span></label><input type = 'text' name='' id='middle-name' value = " + itemoccupantList.MiddleName + "></div></div>" +
                        "<div class='col-md-4'><div class='form-group'><label for='last-name'>Last Name <span>:</span></label><input type = 'text' name='' id='last-name' class='textOverflow' value= " + itemoccupantList.LastName + "></div></div>" +
                        "<div class='col-md-4'><div class='form-group'><label for='height-ft'>Height(ft.) <span>:</span></label><input type = 'text' name='' id='height-ft' value=" + itemoccupantList.HeightFeet + "></div></div>" +
                        "<div class='col-md-4'><div class='form-group'><label for='height-in'>Height(in.) <span>:</span></label><input type = 'text' name='' id='height-in' value= " + itemoccupantList.HeightInch + "></div></div>" +
                        "<div class='col-md-4'><div class='form-group'><label for='weight-lbs'>Weight(in lbs.) <span>:</span></label><input type = 'text' name='' id='weight-lbs' value=" + itemoccupantList.Weigth + "></div></div>" +
                        " <div class='col-md-4'><div class='form-group'><label for='device-type'>Device Type <span>:</span></label><textarea type = 'text' rows='1' cols='50' class='address Ocpdevice'>" + deviceTypeo + "</textarea></div></div>" +
                        "<div class='col-md-4'><div class='form-group'><label for='style'>Style <span>:</span></label><textarea type = 'text' rows='1' cols='50' class='address Ocpdevice'>" + itemoccupantList.DeviceStyle + "</textarea></div></div>" +
                        "<div class='col-md-4'><div class='form-group'><label for='accessory'>Accessory Type<span>:</span></label><textarea type = 'text' rows='1' cols='50' class='address Ocpdevice'>" + accessoryTypeo + "</textarea></div></div>" +
                        "<div class='col-md-12'> <div class='form-group'><label for='expiration'>Notes<span>:</span></label> <textarea style='overflow:hidden' cols = '50' rows='7'>" + formattedOccupantNote + "</textarea></div></div></form></div>";

                    }
                    htmlstring = htmlstring + "</div></div>";
                }
                htmlstring = htmlstring + "</div>";

                htmlstring = htmlstring + @"<div class='alternate-contact'><h2 class='page-title'>Alternate Contact</h2><div class='alternate-contact-wrap'><form class='common-form'> <div class='checkbox-note'> <span><input type = 'checkbox'></span><span >✓ Check if the Payer/Comp Recipient and Alternate Contact are the same </span> </div><div class='form-group'><label for='firstname'>First Name<span>:</span></label><input type = 'text' name='firstname' id='firstname' class='textOverflow' value=" + customer.AlterFirstName + @"></div> <div class='form-group'><label for='lastname'>Last Name<span>:</span></label><input type = 'text' name='lastname' id='lastname' class='textOverflow' value=" + customer.AlterLastName + @"></div><div class='form-group'><label for='cellnumber'>Cell Number<span>:</span></label><input type = 'text' name='cellnumber' id='cellnumber' value=" + customer.AlterCellNumber + @"></div> <div class='form-group'><label for='homenumber'>Home Number<span>:</span></label><input type = 'text' name='homenumber' id='homenumber' value=" + customer.AlterHomeNumber + @"></div></form>";

                // Closes the alternate-contact block, the page wrapper and the document.
                htmlstring = htmlstring + "</div></div></body ></html> ";
                return htmlstring;
            }
            catch (Exception ex)
            {
                // The failure is logged with the customer ID and rethrown as a new exception that
                // carries only the original message.
                Logger.Error("Error at Export Customer Profile " + customerID.ToString(), ex);
                throw new Exception("Error At Export Customer Profile : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the looked-up device type's name; callers in this class pass only IDs already
        /// checked as set and non-zero.
        /// </summary>
        public string GetDeviceTypeName(long DeviceID)
        {
            DeviceTypeEntity objDeviceType = new DeviceTypeEntity();
            return objDeviceType.GetDeviceTypeByID(DeviceID).DeviceTypeName;
        }

        public string GetAccessoryName(long AccessoryTypeID)
        {
            // ID 0 returns an empty string without a lookup.
            if (AccessoryTypeID != 0)
            {
                AccessoryTypeEntity objaccessoryType = new AccessoryTypeEntity();
                return objaccessoryType.GetAccessoryTypeByID(AccessoryTypeID).AccessoryTypeName;
            }
            return string.Empty;
        }
        public string GetStateName(int StateID)
        {
            // IDs of 0 or below return an empty string without a lookup.
            if (StateID > 0)
            {
                StateEntity state = new StateEntity();
                return state.GetStateByID(StateID).StateName;
            }
            return string.Empty;
        }


    }
}
