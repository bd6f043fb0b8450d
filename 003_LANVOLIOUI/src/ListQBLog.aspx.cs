/*
 * Shows a paged QuickBooks error log filtered by a report-parameter dropdown. Page_Load sets the
 * default sort, ID ascending, in view state and shows a saved message when status=s.
 * odsCustomer_Selecting passes the sort and the dropdown value to the static GetCustomerData and
 * GetTotalRowCount. Both turn the value into an Int32 filter, with 0 for empty. GetCustomerData
 * also trims each error description down to a short readable text. A dropdown change or the search
 * button rebinds the list.
 */
#region [ Name Space ]

using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.IO;

#endregion

namespace LANVOLIO.UI
{
    public partial class ListQBLog : System.Web.UI.Page
    {

        /// <summary>
        /// Kept in view state; on this page it is only ever set to an empty string.
        /// </summary>
        public string encodedQueryStringData
        {
            // Convert.ToString makes a missing entry read as an empty string.
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }
        #region [ Events ]

        #region [ Page Events ]

        protected void Page_Load(object sender, EventArgs e)
        {
            // The message area is hidden each time, so a message shows for one request only.
            divMsg.Visible = false;

            if (!this.Page.IsPostBack)
            {
                // The query string status "s", in any case, shows the saved message on first load.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status"))
                            && CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                {
                    CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                }
                // Both sort keys must be set before the first bind, because the Selecting handler
                // calls ToString on them.
                this.ViewState["SortBy"] = "ID";
                this.ViewState["AscDesc"] = "ASC";

                SetEncodedQueryStringData();

                // GetEncodedQueryStringData always returns an empty string, so the property stays
                // empty.
                encodedQueryStringData = GetEncodedQueryStringData();
            }
        }

        #endregion

        #region [ List Events ]

        protected void lvCustomers_ItemCreated(object sender, ListViewItemEventArgs e)
        {

        }

        protected void lvCustomers_ItemDataBound(object sender, ListViewItemEventArgs e)
        {

        }

        protected void odsCustomer_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["sortField"] = this.ViewState["SortBy"].ToString();
            e.InputParameters["sortDirection"] = this.ViewState["AscDesc"].ToString();
            // The dropdown's selected value is passed as searchText, and the static methods parse
            // it as a number.
            e.InputParameters["searchText"] = reportparameter.SelectedValue.ToString();
        }

        protected void lvCustomers_PreRender(object sender, EventArgs e)
        {

        }

        #endregion

        #region [ Control Events ]
        #endregion

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // A rebind runs odsCustomer_Selecting again, picking up the current dropdown value.
            encodedQueryStringData = GetEncodedQueryStringData();
            lvCustomers.DataBind();
        }


        /// <summary>
        /// Returns a readable stream holding the string encoded in Windows code page 1252.
        /// </summary>
        public static Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding(1252));
            writer.Write(s);
            // Flush pushes the buffered characters into the MemoryStream; without it the stream
            // could be empty or short.
            writer.Flush();
            // The position goes back to 0 so that a reader starts at the first byte. The writer is
            // left undisposed, because disposing it would close the stream.
            stream.Position = 0;
            return stream;
        }
        #endregion

        #region [ Methods ]

        public static List<QBErrorLog> GetCustomerData(string sortField, string sortDirection, string searchText, int pageSize, int startRowIndex)
        {
            QBErrorLogEntity objCustomerEntity = new QBErrorLogEntity();

            // This is the zero-based page number: offset 20 with a page size of 10 gives page 2.
            int currentPage = startRowIndex / pageSize;
            CustomerEntity ce = new CustomerEntity();

            // An empty filter becomes 0; any other value goes through Convert.ToInt32, which
            // throws for text that is not a number.
            List<QBErrorLog> lcustmrlst = objCustomerEntity.GETQBErrorLog(sortField, sortDirection, string.IsNullOrEmpty(searchText) == true ? 0 : Convert.ToInt32(searchText), pageSize, currentPage);
            List<QBErrorLog> newList = new List<QBErrorLog>();
            foreach (QBErrorLog item in lcustmrlst)
            {

                // Backslashes are removed first, so escaped quotes become plain quotes before the
                // split.
                item.ErrorDescription = item.ErrorDescription.Replace("\\", "");
                // The text after the last '=' is kept, up to its first '>', with quotes removed.
                // For example, <Error msg="Bad value"> becomes Bad value. Text with no '=' is cut
                // at its first '>'.
                item.ErrorDescription = Convert.ToString(item.ErrorDescription.Split('=')[item.ErrorDescription.Split('=').Length - 1].Split('>')[0]).Replace("\"", "");

                // Both the code and the description have the spelling "Geneate" replaced with
                // "Generate" before display.
                item.ErrorCode = item.ErrorCode.Replace("Geneate", "Generate");
                item.ErrorDescription = item.ErrorDescription.Replace("Geneate", "Generate");
                newList.Add(item);
            }

            return newList.ToList();
        }

        public static int GetTotalRowCount(string sortField, string sortDirection, string searchText)
        {
            QBErrorLogEntity objCustomerEntity = new QBErrorLogEntity();
            CustomerEntity ce = new CustomerEntity();

            // The count uses the same filter conversion as GetCustomerData, so the pager matches
            // the rows; the sort arguments are ignored.
            int rowcount = objCustomerEntity.GETQBErrorLogCount(string.IsNullOrEmpty(searchText) == true ? 0 : Convert.ToInt32(searchText));
            return rowcount;
        }
        private void SetSortImage()
        {
            (lvCustomers.FindControl("lnkSortCustomerID") as LinkButton).Attributes.Add("class", "");
            (lvCustomers.FindControl("lnkSortPayorName") as LinkButton).Attributes.Add("class", "");
            (lvCustomers.FindControl("lnkAlternateName") as LinkButton).Attributes.Add("class", "");
            (lvCustomers.FindControl("lnkOperatorName") as LinkButton).Attributes.Add("class", "");

            LinkButton actLink = null;

            if (this.ViewState["SortBy"] != null)
            {
                switch (this.ViewState["SortBy"].ToString().ToLower())
                {
                    case "id":
                        actLink = lvCustomers.FindControl("lnkSortCustomerID") as LinkButton;
                        break;
                    case "payorname":
                        actLink = lvCustomers.FindControl("lnkSortPayorName") as LinkButton;
                        break;
                    case "alternatename":
                        actLink = lvCustomers.FindControl("lnkAlternateName") as LinkButton;
                        break;
                    case "operatorname":
                        actLink = lvCustomers.FindControl("lnkOperatorName") as LinkButton;
                        break;
                }
            }

            if (actLink != null)
            {
                if (this.ViewState["AscDesc"].ToString().ToLower() == "asc")
                {
                    actLink.Attributes.Add("class", "ascending");
                }
                else
                {
                    actLink.Attributes.Add("class", "descending");
                }
            }
        }
        #endregion

        private void SetEncodedQueryStringData()
        {
           

        }

        private string GetEncodedQueryStringData()
        {
            string encodedQueryStringData = string.Empty;

            return encodedQueryStringData;
        }

        protected void reportparameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the report parameter rebinds at once, and the Selecting handler passes the
            // new value as the filter.
            lvCustomers.DataBind();
        }




    }
}
