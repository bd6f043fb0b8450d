/*
 * Lists the promotions returned by GetAllEnablePromotion in a ListView. Binding happens only on
 * first load, so postbacks do not query again.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.BAL;

namespace LANVOLIO.UI
{
    public partial class PromoInformation : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                BindPromoInformation();
            }
        }

        protected void lvPromotion_PreRender(object sender, EventArgs e)
        {

        }

        private void BindPromoInformation()
        {
            var promotionEntity = new PromotionEntity();
            lvPromotion.DataSource = promotionEntity.GetAllEnablePromotion();
            lvPromotion.DataBind();
        }
    }
}
