/*
 * Drives the main navigation menu on every request, postbacks included. Page_Load first clears the
 * highlighting and marks the item for the current page as active. It then sets which items each
 * role can see, and finally widens the navigation for a fixed set of pages. All three steps work
 * on the same list-item controls, and page names are lowercased before matching, so case is
 * ignored.
 */
using LANVOLIO.UI.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using LANVOLIO.BAL;

namespace LANVOLIO.UI.UserControls
{
    public partial class MenuControl : System.Web.UI.UserControl
    {
        #region Events

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            //Activate menu based on current page.
            SetCurrentMenuItem();

            // Runs after highlighting, so an item can be marked active and still end up hidden for
            // the current role.
            DisplayMenuItemByUserRights();

            // Applied last; it changes styles only on the wide pages and leaves the menu alone
            // elsewhere.
            SetWidePageCSS();
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Method to set current menu item.
        /// </summary>
        private void SetCurrentMenuItem()
        {
            // Remove active class from the Menu.
            liCustomer.Attributes.Remove("class");
            // liCustomer keeps a base "none" class that the other items lack, which is why its
            // active value below is "none active".
            liCustomer.Attributes.Add("class", "none");
            liAccount.Attributes.Remove("class");
            liInventory.Attributes.Remove("class");
            liMaintenance.Attributes.Remove("class");
            liOrder.Attributes.Remove("class");
            liUser.Attributes.Remove("class");
            liLocation.Attributes.Remove("class");
            liPromotion.Attributes.Remove("class");
            liBilling.Attributes.Remove("class");
            liReport.Attributes.Remove("class");
            liProfile.Attributes.Remove("class");
            // liLANVOLIOSetting is not cleared here; it only gains "active" on mowsetting.aspx.
            liVideo.Attributes.Remove("class");

            // Get current page name an make the corresponding menu item active.
            string currentPageName = CommonLogic.GetThisPageName(false).ToLower();

            // Each case group maps page files to one menu item; pages not listed, default.aspx
            // among them, leave every item without an active class.
            switch (currentPageName)
            {
                // Customer Management.
                case "listcustomer.aspx":
                case "addcustomer.aspx":
                case "addquickcustomer.aspx":
                    liCustomer.Attributes.Add("class", "none active");
                    break;
                case "listaccount.aspx":
                case "addaccount.aspx":
                    liAccount.Attributes.Add("class", "active");
                    break;
                // Inventory Management.
                case "listinventory.aspx":
                case "addinventory.aspx":
                case "listdevicetype.aspx":
                case "adddevicetype.aspx":
                case "listaccessorytype.aspx":
                case "addaccessorytype.aspx":
                    liInventory.Attributes.Add("class", "active");
                    break;
                // Order Management.
                case "addcustomerorder.aspx":
                case "addcompanyorder.aspx":
                case "listpayorbilling.aspx":
                case "listreceiptprinting.aspx":               
                    liOrder.Attributes.Add("class", "active");
                    break;
                // User Management.
                case "listuser.aspx":
                case "adduser.aspx":
                    liUser.Attributes.Add("class", "active");
                    break;
                // Location Management.
                case "listlocation.aspx":
                case "addlocation.aspx":
                case "locationconfigurations.aspx":
                case "listlocationcategory.aspx":
                case "listcustomerpickuplocation.aspx":
                    liLocation.Attributes.Add("class", "active");
                    break;
                // Maintenance Management.
                case "listmaintenance.aspx":
                case "listmaintenancetemplate.aspx":
                    liMaintenance.Attributes.Add("class", "active");
                    break;
                // Promotion Management.
                case "listpromotions.aspx":
                case "addpromotion.aspx":
                    liPromotion.Attributes.Add("class", "active");
                    break;
                // Billing Profile.
                case "listbillingprofile.aspx":
                case "addbillingprofile.aspx":
                    liBilling.Attributes.Add("class", "active");
                    break;
                // Report Management.
                case "reportcustomerreceipthistory.aspx":
                case "reportcustomerlist.aspx":
                case "reportarrivallist.aspx":
                case "reportsaleshistory.aspx":
                case"reportsalestax.aspx":
                case "reportcompanysalestax.aspx":
                case "reportoperatorinventory.aspx":
                    liReport.Attributes.Add("class", "active");
                    break;
                case "myprofile.aspx":
                case "setsecurityquestion.aspx":
                case "changepassword.aspx":
                    liProfile.Attributes.Add("class", "active");
                    break;
                case "mowsetting.aspx":
                    // This settings item is shown only in the super admin branch of
                    // DisplayMenuItemByUserRights.
                    liLANVOLIOSetting.Attributes.Add("class", "active");
                    break;
                case "devicetrainingvideo.aspx":
                    liVideo.Attributes.Add("class", "active");
                    break;
            }
        }

        /// <summary>
        /// Method to display menu item by logged user rights.
        /// </summary>
        private void DisplayMenuItemByUserRights()
        {
            // Customer and Profile are switched on, and the settings item off, before any role
            // check, so a user matching no role gets only these changes.
            liCustomer.Visible = true;
            liProfile.Visible = true;
            liLANVOLIOSetting.Visible = false;

            // Show user menu items if logged user has user rights.
            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                liAccount.Visible = true;
                liInventory.Visible = true;
                liMaintenance.Visible = true;
                // liMaintenanceForm, liTemplate, liQBLog and ulDeviceAndAccessory have no
                // active-class mapping in SetCurrentMenuItem; only their visibility is set.
                liMaintenanceForm.Visible = true;
                liTemplate.Visible = true;
                liOrder.Visible = true;
                liUser.Visible = true;
                liLocation.Visible = true;
                liPromotion.Visible = true;
                liBilling.Visible = true;
                liReport.Visible = true;
                ulDeviceAndAccessory.Visible = true;
                liLANVOLIOSetting.Visible = true;
                liVideo.Visible = true;
                liQBLog.Visible = true;
            }
            else if (Authentication.HasLoggedUserAsSiteAdmin())
            {
                liInventory.Visible = true;
                liOrder.Visible = true;
                liUser.Visible = true;
                liReport.Visible = true;
                ulDeviceAndAccessory.Visible = true;
            }
            else if (Authentication.HasLoggedUserAsSiteUser())
            {
                // Site users get only inventory and orders on top of the items shared by everyone.
                liInventory.Visible = true;
                liOrder.Visible = true;
            }
            else if (Authentication.HasLoggedUserAsDriver())
            {
                liOrder.Visible = true;
                liMaintenance.Visible = true;
                liMaintenanceForm.Visible = true;
                // Drivers see the maintenance items, but the template item is hidden explicitly.
                liTemplate.Visible = false;
            }
        }

        /// <summary>
        /// Method to set margin for side.
        /// </summary>
        private void SetWidePageCSS()
        {
            // Recomputes the lowercased page name the same way SetCurrentMenuItem does.
            string currentPageName = CommonLogic.GetThisPageName(false).ToLower();

            // Order entry and most report pages get full-width navigation; reportarrivallist.aspx
            // is highlighted under Reports but not widened.
            switch (currentPageName)
            {
                case "default.aspx":
                case "addcustomerorder.aspx":
                case "addcompanyorder.aspx":
                case "reportcustomerreceipthistory.aspx":
                case "reportcustomerlist.aspx":
                case "reportsaleshistory.aspx":
                case "reportsalestax.aspx":
                case "reportcompanysalestax.aspx":
                case "reportoperatorinventory.aspx":
                    mainNavigation.Attributes.CssStyle.Add("width", "100%");
                    mainNavigation.Attributes.CssStyle.Add("padding-left", "0px");
                    mainNavigation.Attributes.CssStyle.Add("padding-right", "0px");
                    // Removing the parent's class drops whatever layout it set in markup,
                    // alongside the inline full width and zero side padding above.
                    parentmainNavigation.Attributes.Remove("class");
                    break;
            }
        }

        #endregion
    }
}
