/*
 * Company search page: on first load it works out which location IDs the logged-in user may see,
 * stores them in view state, fills the search box from the stext query value and binds the results
 * list. Each search click rebinds using the stored location list, so the location lookup runs once
 * per page visit and not on every postback. Results come from CompanyEntity, which is given the
 * trimmed text, the super-admin flag and the comma-separated IDs.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    /// <summary>
    /// Class SearchCompany.
    /// Implements the <see cref="System.Web.UI.Page" />
    /// </summary>
    /// <seealso cref="System.Web.UI.Page" />
    public partial class SearchCompany : Page
    {
        /// <summary>
        /// Comma-separated location IDs kept in view state so they survive postbacks; it reads as
        /// "0" until SetUserAccessibleLocation has run.
        /// </summary>
        private string locationIds
        {
            get { return ViewState["locationIds"] as string ?? "0"; }
            set { ViewState["locationIds"] = value; }
        }
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Must run before BindCompanyData, because the search reads locationIds.
                SetUserAccessibleLocation();
                txtSearchText.Text = CommonLogic.QueryString("stext");
                BindCompanyData();
            }
        }

        /// <summary>
        /// Sets the user accessible location.
        /// </summary>
        private void SetUserAccessibleLocation()
        {
            LocationEntity objLocationEntity = new LocationEntity();
            List<Location> objLocationList = new List<Location>();

            // Super admins get every location; other users get their accessible rental locations
            // plus their parent locations, and an ID found in both lists is added twice.
            if (Helper.Authentication.HasLoggedUserAsSuperAdmin())
            {
                objLocationList = objLocationEntity.GetAllLocation();
            }
            else
            {
                objLocationList = objLocationEntity.GetAllAccessibleRentalLocationByUserID(Helper.Authentication.GetLoggedUserID());
                List<Location> objParentLocationList = objLocationEntity.GetParentLocationByUserID(Helper.Authentication.GetLoggedUserID());
                if (objParentLocationList != null)
                {
                    foreach (Location objParentLocation in objParentLocationList)
                    {
                        objLocationList.Add(objParentLocation);
                    }
                }
            }
            // The list always starts with 0, so it is never empty; for IDs 3 and 7 it becomes "0,
            // 3, 7".
            string locIds = "0";
            if (objLocationList != null && objLocationList.Count > 0)
            {
                foreach (Location location in objLocationList)
                {
                    locIds = locIds + ", " + location.ID.ToString();
                }
            }
            locationIds = locIds;
        }




        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindCompanyData();
        }

        protected void lvSearchCompany_PreRender(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Binds the company data.
        /// </summary>
        private void BindCompanyData()
        {
            CompanyEntity objCompanyEntity = new CompanyEntity();
            List<GetCompanySearchDetail_Result> objCompanyList = new List<GetCompanySearchDetail_Result>();
            // If the trimmed text is shorter than two characters, the query is skipped and the
            // empty list is bound, which clears any earlier results.
            if (txtSearchText.Text.Trim().Length > 1)
                objCompanyList = objCompanyEntity.GetAllAccountDetailSearch(txtSearchText.Text.Trim(), Helper.Authentication.HasLoggedUserAsSuperAdmin(), locationIds);
            lvSearchCompany.DataSource = objCompanyList;
            lvSearchCompany.DataBind();
        }
    }
}
