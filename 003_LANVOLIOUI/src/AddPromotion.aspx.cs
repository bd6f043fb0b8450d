/*
 * Creates or edits a promotion; only super admins may use the page, and an "id" query value above
 * 0 means edit mode. First load fills the percentage choices and the destination list, then in
 * edit mode copies the stored promotion into the controls. Saving reads the controls back, picks a
 * dollar amount or a percentage, and stores dates and a location only when a destination is
 * chosen. It then redirects to ListPromotions.aspx with status=s. A custom validator rejects a
 * promotion code already used by another promotion.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System.Linq;
using DataTransferObj = LANVOLIO.DAL.Promotion;

namespace LANVOLIO.UI
{
    public partial class AddPromotion : System.Web.UI.Page
    {
        /// <summary>
        /// 0 means a new promotion; it is re-read from the query string on every request.
        /// </summary>
        int promotionID = 0;

        /// <summary>
        /// Anyone who is not a super admin is sent to NoAccess.aspx before any binding happens.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Limited Access
            if (!Authentication.HasLoggedUserAsSuperAdmin()) { Response.Redirect("NoAccess.aspx"); }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                promotionID = Convert.ToInt32(CommonLogic.QueryString("id"));
            }

            if (!this.Page.IsPostBack)
            {
                //Bind Percentage
                BindPercentage();

                //Bind Destination
                BindLocation();

                // Both lists are bound before BindData, because BindData sets their SelectedValue,
                // and that fails for a value the list does not yet contain.
                if (promotionID > 0)
                {
                    //Binddata
                    BindData();

                    lblHeader.Text = "Edit Promotion";

                    this.Page.Title = "Edit Promotion";
                }
                else
                {
                    lblHeader.Text = "Add Promotion";

                    this.Page.Title = "Add Promotion";
                }
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("ListPromotions.aspx", false);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                SaveData();
            }
        }

        /// <summary>
        /// The current promotionID is passed so an edited promotion may keep its own code. Setting
        /// IsValid to false makes Page.IsValid false, which stops btnSubmit_Click from saving.
        /// </summary>
        protected void cvCodeDuplicate_ServerValidate(object source, ServerValidateEventArgs args)
        {
            PromotionEntity promotionBO = new PromotionEntity();

            if (promotionBO.IsDuplicatePromoCode(args.Value, this.promotionID))
            {
                args.IsValid = false;
                return;
            }

            args.IsValid = true;
        }


        private void BindPercentage()
        {
            List<int> percentage = new List<int>();

            // Produces 20 choices: 5, 10, 15 and so on up to 100. The "0" placeholder is placed
            // above them afterwards.
            for (int i = 5; i <= 100; i += 5)
            {
                percentage.Add(i);
            }

            if (percentage != null && percentage.Count > 0)
            {
                ddlPercentage.DataSource = percentage;
                ddlPercentage.DataBind();
            }

            ddlPercentage.Items.Insert(0, new ListItem("Select Percentage Off", "0"));
        }

        private void BindData()
        {
            PromotionEntity promotionBO = new PromotionEntity();
            DataTransferObj promotionDAO = promotionBO.GetByPromotionID(promotionID);

            if (promotionDAO != null)
            {
                txtName.Text = promotionDAO.PromotionName;
                txtCode.Text = promotionDAO.PromotionCode;
                txtDescription.Text = promotionDAO.Description;
                if (promotionDAO.LocationID != null)
                {
                    ddlDestination.SelectedValue = Convert.ToString(promotionDAO.LocationID);
                }
                // Dates are shown in MM/dd/yyyy form, or left blank when not set.
                txtActivationDate.Text = promotionDAO.ActivationDate != null ? promotionDAO.ActivationDate.Value.ToString("MM/dd/yyyy") : string.Empty;
                txtExpirationDate.Text = promotionDAO.ExpirationDate != null ? promotionDAO.ExpirationDate.Value.ToString("MM/dd/yyyy") : string.Empty;

                // PromotionType true means a dollar amount and false a percentage, and the figure
                // goes to the matching control. A percentage figure must be one of the 5-to-100
                // choices for SelectedValue to accept it.
                if (promotionDAO.PromotionType == true)
                {
                    rdDollarAmount.Checked = true;
                    txtDollarAmount.Text = promotionDAO.PromotionFigure.ToString();
                }
                else
                {
                    rdPercentage.Checked = true;
                    ddlPercentage.SelectedValue = promotionDAO.PromotionFigure.ToString();
                }

                // An enabled promotion selects the first item and a disabled one the second.
                // SaveData treats a value above 0 as enabled, so the order and values of
                // ddlEnabled must agree with this.
                if (promotionDAO.Enable == true)
                {
                    ddlEnabled.SelectedIndex = 0;
                }
                else
                {
                    ddlEnabled.SelectedIndex = 1;
                }
            }
        }

        private void SaveData()
        {
            PromotionEntity promotionBO = new PromotionEntity();
            DataTransferObj promotionDAO;

            // In edit mode the stored record is reloaded and overwritten and gets UpdatedBy; a new
            // record gets CreatedBy.
            if (promotionID > 0)
            {
                promotionDAO = promotionBO.GetByPromotionID(promotionID);
                promotionDAO.UpdatedBy = Authentication.GetLoggedUserID();
            }
            else
            {
                promotionDAO = promotionBO.Create();

                promotionDAO.CreatedBy = Authentication.GetLoggedUserID();
            }

            promotionDAO.PromotionName = txtName.Text.Trim();
            promotionDAO.PromotionCode = txtCode.Text.Trim();
            promotionDAO.Description = txtDescription.Text.Trim();

            if (rdPercentage.Checked)
            {
                promotionDAO.PromotionType = false;
            }
            else
            {
                promotionDAO.PromotionType = true;
            }

            if (promotionDAO.PromotionType)
            {
                // The dollar amount must be whole-number text, because it is converted with
                // Convert.ToInt32.
                promotionDAO.PromotionFigure = Convert.ToInt32(txtDollarAmount.Text.Trim());
            }
            else
            {
                promotionDAO.PromotionFigure = Convert.ToInt32(ddlPercentage.SelectedValue);
            }

            if (Convert.ToInt32(ddlEnabled.SelectedValue) > 0)
            {
                promotionDAO.Enable = true;
            }
            else
            {
                promotionDAO.Enable = false;
            }

            // Index 0 is the "Select Destination" placeholder. Without a destination, the dates
            // and location are all cleared to null, even if dates were typed.
            if (ddlDestination.SelectedIndex > 0)
            {
                DateTime dtActiveDate = Convert.ToDateTime(txtActivationDate.Text);
                DateTime dtExpireDate = Convert.ToDateTime(txtExpirationDate.Text);

                // When activation falls on or before expiry, expiry is moved to 23:59:59 of its
                // day, e.g. 03/10/2024 becomes 03/10/2024 23:59:59, so the promotion lasts through
                // its last day. An expiry before activation is stored as entered, at midnight.
                if (dtActiveDate <= dtExpireDate)
                {
                    dtExpireDate = dtExpireDate.AddHours(23);
                    dtExpireDate = dtExpireDate.AddMinutes(59);
                    dtExpireDate = dtExpireDate.AddSeconds(59);
                }

                promotionDAO.ActivationDate = dtActiveDate;
                promotionDAO.ExpirationDate = dtExpireDate;
                promotionDAO.LocationID = Convert.ToInt32(ddlDestination.SelectedValue);
            }
            else
            {
                promotionDAO.ExpirationDate = null;
                promotionDAO.ActivationDate = null;
                promotionDAO.LocationID = null;
            }

            promotionBO.Save(promotionDAO);
            Response.Redirect("ListPromotions.aspx?status=s", false);
        }

        /// <summary>
        /// Super admins get all locations and other users only the rental locations they can
        /// access. Either list is then narrowed to LocationTypeID 1. The "0" placeholder goes at
        /// index 0, which SaveData relies on when it checks SelectedIndex.
        /// </summary>
        private void BindLocation()
        {
            LocationEntity locationBO = new LocationEntity();
            List<Location> locationList = new List<Location>();

            if (Authentication.HasLoggedUserAsSuperAdmin())
            {
                // Get All Locations
                locationList = locationBO.GetAllLocation();
            }
            else
            {
                //Get accessible locations
                locationList = locationBO.GetAllAccessibleRentalLocationByUserID(Authentication.GetLoggedUserID());
            }

            // Get All Rentable warehouse only
            locationList = locationList.Where(x => x.LocationTypeID == 1).ToList();

            if (locationList != null && locationList.Count > 0)
            {
                ddlDestination.DataSource = locationList;
                ddlDestination.DataTextField = "LocationName";
                ddlDestination.DataValueField = "ID";
                ddlDestination.DataBind();
            }

            ddlDestination.Items.Insert(0, new ListItem("Select Destination", "0"));
        }

    }
}
