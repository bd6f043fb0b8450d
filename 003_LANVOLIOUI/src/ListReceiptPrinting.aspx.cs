/*
 * Lists order receipt rows in a ListView, filtered either by a free-text top search or by an
 * arrival-date option (today, tomorrow or a date range) plus a location, and always limited to the
 * locations the logged-in user can access. View state holds the search mode and the sort column
 * and direction across postbacks. On first load the location list is bound, any filter carried
 * back in the query string is restored into the controls, and then the list is bound. Every bind
 * rebuilds an encoded return URL from the current filter, and each order link appends it so the
 * order pages can send the user back to the same search.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using System.Collections.Generic;
using LANVOLIO.DAL;

namespace LANVOLIO.UI
{
    public partial class ListReceiptPrinting : System.Web.UI.Page
    {
        /// <summary>
        /// Per-request clock used for the date filter; Page_Load shifts it with
        /// GetESTTimefromLocalTime when configured, so that must happen before any bind reads it.
        /// </summary>
        private DateTime currentLocalTime = DateTime.Now;
        /// <summary>
        /// Kept in view state, so each user's links carry only that user's own filter.
        /// </summary>
        public string encodedQueryStringData
        {
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The config check ignores case ("Yes" or "YES" also match) and runs on every request,
            // because the field is reset to DateTime.Now each time the page object is created.
            if (CommonLogic.GetConfigValue("UseESTTime").ToLower() == "yes")
            {
                currentLocalTime = CommonLogic.GetESTTimefromLocalTime(currentLocalTime);
            }

            // Hidden on every request so a message shown once does not carry over to later
            // postbacks; ShowMessage makes it visible again when needed.
            divMsg.Visible = false;

            if (!this.Page.IsPostBack)
            {
                // Defaults to filter-panel mode; SetEncodedQueryStringData may switch this to top
                // search when the query string asks for it.
                this.ViewState["IsTopSearch"] = "0";

                // A status of "s", in any case, makes the page show the saved banner.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")) && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    LANVOLIO.UI.Helper.CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }

                // The initial sort is SigOnFile descending; the sort command toggles this pair,
                // and SetSortImage reflects it on the header link.
                this.ViewState["SortBy"] = "SigOnFile";
                this.ViewState["AscDesc"] = "DESC";

                // Order matters: the location list must be bound before SetEncodedQueryStringData
                // selects a location from the query string, and the controls must be restored
                // before the return URL and the list are built from them.
                BindLocation();
                SetEncodedQueryStringData();

                encodedQueryStringData = GetEncodedQueryStringData();
                BindReceiptPrinting();
            }
        }

        protected void lvReceiptPrinting_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            ListViewItem item = e.Item;
            // DataItem is read before the type check, but it is only used inside the DataItem
            // branch, where it holds one GetReceiptPrintingData_Result row.
            GetReceiptPrintingData_Result receiptPrinting = e.Item.DataItem as GetReceiptPrintingData_Result;

            if (item.ItemType == ListViewItemType.DataItem)
            {
                HyperLink hypOrderlink = item.FindControl("hypOrderlink") as HyperLink;
                hypOrderlink.Text = receiptPrinting.FormatedOrderID;

                // Company and customer orders open different edit pages. A positive PrimaryOrderId
                // is used in place of OrderID: PrimaryOrderId 0 with OrderID 57 gives
                // "AddCustomerOrder.aspx?oid=57&returnURL=...", and the suffix already starts with
                // "&".
                if (receiptPrinting.IsComapnyOrder)
                {
                    hypOrderlink.NavigateUrl = "AddCompanyOrder.aspx?oid=" + (receiptPrinting.PrimaryOrderId > 0 ? receiptPrinting.PrimaryOrderId : receiptPrinting.OrderID) + encodedQueryStringData;
                }
                else
                {
                    hypOrderlink.NavigateUrl = "AddCustomerOrder.aspx?oid=" + (receiptPrinting.PrimaryOrderId > 0 ? receiptPrinting.PrimaryOrderId : receiptPrinting.OrderID) + encodedQueryStringData;
                }

                Literal ltrReciptAmount = item.FindControl("ltrReciptAmount") as Literal;
                // The receipt amount is cash plus credit, e.g. 20.00 + 15.50 gives 35.50 before
                // currency formatting.
                ltrReciptAmount.Text = CommonLogic.GetDecimalValueInCurrencyFormat(receiptPrinting.CashTotal + receiptPrinting.CreditTotal);

                Literal ltrCompOrder = item.FindControl("ltrCompOrder") as Literal;
                // lvReceiptPrinting_ItemCommand reads this Y/N text back to choose the receipt
                // type, so the values must stay "Y" and "N".
                ltrCompOrder.Text = receiptPrinting.IsComapnyOrder ? "Y" : "N";

                Literal ltrSigOnFile = item.FindControl("ltrSigOnFile") as Literal;
                // Signatures arrive joined by "$#$", and each piece is followed by a line break.
                // "A$#$B" renders as "A<br/>B<br/>", and a value without the separator still gets
                // one trailing break.
                foreach (string str in receiptPrinting.SinOnFile.Split(new string[] { "$#$" }, StringSplitOptions.None))
                {
                    ltrSigOnFile.Text = ltrSigOnFile.Text + str + "<br/>";
                }

                Literal ltrOperatorName = item.FindControl("ltrOperatorName") as Literal;
                // Unlike the signature column, operator names are split only when the separator is
                // present, so a single name is shown without a trailing break.
                if (receiptPrinting.OperatorsName.Contains("$#$"))
                {
                    foreach (string str in receiptPrinting.OperatorsName.Split(new string[] { "$#$" }, StringSplitOptions.None))
                    {
                        ltrOperatorName.Text = ltrOperatorName.Text + str + "<br/>";
                    }
                }
                else
                {
                    ltrOperatorName.Text = receiptPrinting.OperatorsName;
                }

                Button btnGenerateRecipt = item.FindControl("btnGenerateRecipt") as Button;
                // The client script receives the order ID and an is-for-customer flag, which is
                // the inverse of IsComapnyOrder. Because the handler is written as "return ...", a
                // false result from GenerateRecipt stops the postback.
                btnGenerateRecipt.OnClientClick = "return GenerateRecipt(" + receiptPrinting.OrderID + ", " + (receiptPrinting.IsComapnyOrder ? "false" : "true") + ")";

            }
        }

        protected void lvReceiptPrinting_ItemCommand(object sender, ListViewCommandEventArgs e)
        {
            long id;
            // A non-numeric argument, such as the column name that the sort command carries,
            // leaves id at 0 and falls through to the sort branch.
            long.TryParse(e.CommandArgument.ToString(), out id);
            if (id > 0)
            {
                if (e.CommandName.ToLower() == "generaterecipt")
                {
                    // The company flag comes from the row's Y/N literal set during data binding.
                    // Company orders get isForCustomer=False, which matches the flag passed by the
                    // client-side call.
                    if (((Literal)e.Item.FindControl("ltrCompOrder")).Text.ToUpper() == "Y")
                    {
                        Response.Redirect("DownloadRecipt.aspx?id=" + id + "&isForCustomer=False");
                    }
                    else
                    {
                        Response.Redirect("DownloadRecipt.aspx?id=" + id + "&isForCustomer=True");
                    }
                }

                // Response.Redirect with one argument ends the response, so this rebind runs only
                // for other commands that carry a positive id.
                BindReceiptPrinting();
            }
            else
            {
                if (e.CommandName.ToLower() == "receiptprintingsort")
                {
                    // The direction toggles: missing or empty becomes DESC, ASC becomes DESC, and
                    // anything else becomes ASC, so the initial DESC flips to ASC on the first
                    // click. The column is stored from the command argument without comparing it
                    // to the previous one.
                    if (this.ViewState["AscDesc"] == null || this.ViewState["AscDesc"].ToString() == "")
                    {
                        this.ViewState["AscDesc"] = "DESC";
                    }
                    else if (this.ViewState["AscDesc"].ToString() == "ASC")
                    {
                        this.ViewState["AscDesc"] = "DESC";
                    }
                    else
                    {
                        this.ViewState["AscDesc"] = "ASC";
                    }

                    this.ViewState["SortBy"] = e.CommandArgument;
                    BindReceiptPrinting();
                }
            }
        }

        protected void lvReceiptPrinting_PreRender(object sender, EventArgs e)
        {
            // The header link lives in the layout template, which the ListView creates only when
            // there are items, so SetSortImage is skipped for an empty list.
            if (lvReceiptPrinting.Items.Count > 0)
            {
                SetSortImage();
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Both buttons only set the search mode before rebinding; BindReceiptPrinting and
            // GetEncodedQueryStringData read it to choose between the filter panel and the search
            // text.
            this.ViewState["IsTopSearch"] = "0";
            BindReceiptPrinting();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Top search by text ignores the date and location controls entirely.
            this.ViewState["IsTopSearch"] = "1";
            BindReceiptPrinting();
        }

        /// <summary>
        /// Clears the class on the signature-on-file header link, then sets "ascending" or
        /// "descending" on it when the stored sort column is sigonfile in any case; any other
        /// column name leaves the link with no class.
        /// </summary>
        private void SetSortImage()
        {
            LinkButton lnkSingOnFile = lvReceiptPrinting.FindControl("lnkbtnSingOnFile") as LinkButton;
            lnkSingOnFile.Attributes.Add("class", "");

            LinkButton lnkbtnSorting = null;


            if (this.ViewState["SortBy"] != null)
            {
                if (this.ViewState["SortBy"].ToString().ToLower() == "sigonfile")
                {
                    lnkbtnSorting = lvReceiptPrinting.FindControl("lnkbtnSingOnFile") as LinkButton;
                }
            }

            if (lnkbtnSorting != null)
            {
                if (this.ViewState["AscDesc"].ToString().ToLower() == "asc")
                {
                    lnkbtnSorting.Attributes.Add("class", "ascending");
                }
                else
                {
                    lnkbtnSorting.Attributes.Add("class", "descending");
                }
            }
        }

        private void BindReceiptPrinting()
        {
            // Rebuilt before DataBind because ItemDataBound reads it while building each row's
            // link; the call also refreshes the session's last search URL.
            encodedQueryStringData = GetEncodedQueryStringData();

            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            List<GetReceiptPrintingData_Result> receiptPrintingData = new List<GetReceiptPrintingData_Result>();

            if (this.ViewState["IsTopSearch"] != null && this.ViewState["IsTopSearch"].ToString() == "1")
            {
                // Text search passes no dates and no single location, but it still restricts rows
                // to every location the user can access.
                receiptPrintingData = equipmentOrderEntity.GetReceiptPrintingData(true, txtSearchText.Text.Trim(), null, null, GetAllLocationIds(), null, this.ViewState["SortBy"].ToString(), this.ViewState["AscDesc"].ToString());
            }
            else
            {
                // Today is the default when neither other option is checked, using
                // currentLocalTime's date and no end date. Tomorrow adds one day, and Date range
                // parses both text boxes.
                DateTime fromDate = currentLocalTime.Date;
                DateTime? toDate = null;
                int? reantalLocationID = null;

                if (rdlTomorrowArrival.Checked)
                {
                    fromDate = fromDate.AddDays(1);
                }
                else if (rdlDateRange.Checked)
                {
                    fromDate = Convert.ToDateTime(txtFromDate.Text.Trim());
                    toDate = Convert.ToDateTime(txtToDate.Text.Trim());
                }

                // Value "0" is the "All destination" entry added by BindLocation and means no
                // single-location filter.
                if (ddlLocation.SelectedValue != "0")
                {
                    reantalLocationID = Convert.ToInt32(ddlLocation.SelectedValue);
                }

                receiptPrintingData = equipmentOrderEntity.GetReceiptPrintingData(false, string.Empty, fromDate, toDate, GetAllLocationIds(), reantalLocationID, this.ViewState["SortBy"].ToString(), this.ViewState["AscDesc"].ToString());
            }

            lvReceiptPrinting.DataSource = receiptPrintingData;
            lvReceiptPrinting.DataBind();
        }

        /// <summary>
        /// Joins the accessible location IDs with ", ", e.g. 3, 7 and 12 give "3, 7, 12"; with no
        /// locations it returns an empty string.
        /// </summary>
        private string GetAllLocationIds()
        {
            string locationIds = string.Empty;
            LocationEntity locationEntity = new LocationEntity();
            foreach (Location loc in locationEntity.GetAllAccessibleRentalLocationByUserID(LANVOLIO.UI.Helper.Authentication.GetLoggedUserID()))
            {
                if (string.IsNullOrEmpty(locationIds))
                {
                    locationIds = Convert.ToString(loc.ID);
                }
                else
                {
                    locationIds = locationIds + ", " + Convert.ToString(loc.ID);
                }
            }
            return locationIds;
        }

        private void BindLocation()
        {
            LocationEntity locationEntity = new LocationEntity();
            const string AllDestination = "All destination";
            List<Location> locationList = locationEntity.GetAllAccessibleRentalLocationByUserID(LANVOLIO.UI.Helper.Authentication.GetLoggedUserID());
            // The placeholder with ID 0 goes first, so it is selected by default and is the value
            // the filters treat as all locations.
            locationList.Insert(0, new Location()
            {
                ID = 0,
                LocationName = AllDestination
            });
            ddlLocation.DataSource = locationList;
            ddlLocation.DataTextField = "LocationName";
            ddlLocation.DataValueField = "ID";
            ddlLocation.DataBind();
        }

        /// <summary>
        /// Rebuilds the list page URL from the current filter controls, URL-encodes it and returns
        /// it as "&amp;returnURL=..." for appending to order links; the unencoded URL is also saved
        /// in session as LastSearchURL. Top search yields
        /// "ListReceiptPrinting.aspx?searchtext=...&amp;IsTopSearch=1". Tomorrow with location 4
        /// yields "fromdate=&lt;tomorrow&gt;&amp;locationID=4", and locationID is left empty for
        /// all locations. Any exception is swallowed, and one thrown before the string is built,
        /// such as a date that does not parse, returns an empty string.
        /// </summary>
        public string GetEncodedQueryStringData()
        {
            string encodedQueryStringData = string.Empty;
            try
            {
                DateTime fromDate = DateTime.Now.Date;
                DateTime? toDate = null;
                string reantalLocationID = string.Empty;

                if (rdlTomorrowArrival.Checked)
                {
                    fromDate = fromDate.AddDays(1);
                }
                else if (rdlDateRange.Checked)
                {
                    fromDate = Convert.ToDateTime(txtFromDate.Text.Trim());
                    toDate = Convert.ToDateTime(txtToDate.Text.Trim());
                }

                if (ddlLocation.SelectedValue != "0")
                {
                    reantalLocationID = ddlLocation.SelectedValue;
                }

                string returnURL = string.Empty;
                if (this.ViewState["IsTopSearch"] != null && this.ViewState["IsTopSearch"].ToString() == "1")
                {
                    returnURL = "ListReceiptPrinting.aspx?searchtext=" + txtSearchText.Text.Trim() + "&IsTopSearch=1";
                    encodedQueryStringData = "&returnURL=" + HttpUtility.UrlEncode(returnURL);
                }
                else
                {
                    // Dates use MM/dd/yyyy, the form SetEncodedQueryStringData parses back when
                    // the user returns; todate is added only for a date range.
                    returnURL = "ListReceiptPrinting.aspx?fromdate=" + fromDate.ToString("MM/dd/yyyy") + (toDate.HasValue ? "&todate=" + toDate.Value.ToString("MM/dd/yyyy") : "") + "&locationID=" + reantalLocationID;
                    encodedQueryStringData = "&returnURL=" + HttpUtility.UrlEncode(returnURL);
                }

                CommonLogic.SetSessionValue("LastSearchURL", returnURL);
            }
            catch (Exception ex)
            {

            }
            return encodedQueryStringData;
        }

        /// <summary>
        /// Restores the search controls from the query string that a return URL carries. With
        /// IsTopSearch=1 and non-empty search text, the text box is filled and top-search mode is
        /// set; it is stored as the int 1, whose ToString still matches "1". Otherwise the location
        /// is selected only when the list holds more than the placeholder, and the date option is
        /// chosen from fromdate and todate. Any exception is swallowed, leaving the controls set so
        /// far as they are.
        /// </summary>
        private void SetEncodedQueryStringData()
        {
            try
            {
                string IsTopSearch = CommonLogic.QueryString("IsTopSearch");
                if (!string.IsNullOrEmpty(IsTopSearch) && IsTopSearch == "1")
                {
                    // Search Text
                    string searchText = CommonLogic.QueryString("searchtext");
                    if (!string.IsNullOrEmpty(searchText))
                    {
                        txtSearchText.Text = searchText;
                        this.ViewState["IsTopSearch"] = 1;
                    }
                }
                else
                {
                    // Set Query String Data into seach screen fields
                    string queryStringlocationID = CommonLogic.QueryString("locationID");
                    DateTime fromDate = DateTime.MinValue;
                    DateTime toDate = DateTime.MinValue;

                    if (!string.IsNullOrEmpty(queryStringlocationID))
                    {
                        if (ddlLocation.Items.Count > 1)
                            ddlLocation.SelectedValue = queryStringlocationID;

                    }

                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("fromdate")))
                    {
                        DateTime.TryParse(CommonLogic.QueryString("fromdate"), out fromDate);
                    }

                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("todate")))
                    {
                        DateTime.TryParse(CommonLogic.QueryString("todate"), out toDate);
                    }

                    // All three options are cleared first so that exactly one ends up checked.
                    rdlTodayArrival.Checked = false;
                    rdlTomorrowArrival.Checked = false;
                    rdlDateRange.Checked = false;

                    // When both dates parse, Date range is selected. Otherwise fromdate alone
                    // picks Today or Tomorrow against the server's current date, and a missing,
                    // unparseable or other date falls back to Today; e.g. a fromdate of yesterday
                    // selects Today.
                    if (fromDate.Date != DateTime.MinValue.Date && toDate.Date != DateTime.MinValue.Date)
                    {
                        rdlDateRange.Checked = true;

                        txtFromDate.Text = fromDate.ToString("MM/dd/yyyy");
                        txtToDate.Text = toDate.ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        if (fromDate.Date == DateTime.Now.Date)
                        {
                            rdlTodayArrival.Checked = true;
                        }
                        else if (fromDate.Date == DateTime.Now.Date.AddDays(1))
                        {
                            rdlTomorrowArrival.Checked = true;
                        }
                        else
                        {
                            rdlTodayArrival.Checked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
