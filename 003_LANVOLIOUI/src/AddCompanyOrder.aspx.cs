using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

namespace LANVOLIO.UI
{
    /// <summary>
    /// Shows a company order (or an extension of one) read only: the orders are placed by the
    /// compors through the REST service (SaveCompOrder), not from the back office.
    /// </summary>
    public partial class AddCompanyOrder : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindCompanyOrderData();

                // Back goes to the returnURL the list pages send, else to the last search of the
                // page the user came from, else to that page itself (the order history pages).
                string backURL = string.Empty;
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    backURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (!CommonHelper.IsLocalUrl(backURL))
                    {
                        backURL = string.Empty;
                    }
                }
                else if (Request.UrlReferrer != null)
                {
                    string parentPage = Path.GetFileName(Request.UrlReferrer.AbsolutePath);
                    string lastsearchURL = CommonLogic.GetSessionValue("LastSearchURL");
                    backURL = lastsearchURL.Contains(parentPage) ? lastsearchURL : Request.UrlReferrer.PathAndQuery;
                }
                btnBack.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(backURL) + "'); return false;";
            }
        }

        /// <summary>
        /// Shows the order that "oid" names with its lines and those of its extensions.
        /// </summary>
        private void BindCompanyOrderData()
        {
            EquipmentOrderEntity entity = new EquipmentOrderEntity();
            EquipmentOrder order = entity.GetCompanyEquipmentOrderByID(Convert.ToInt64(CommonLogic.QueryString("oid")));
            if (order == null)
            {
                Response.Redirect("default.aspx");
            }

            List<EquipmentOrderDetail> details = new EquipmentOrderDetailEntity().GetEquipmentOrderListDetailByEquipmentOrderID(order.ID).OrderBy(x => x.ID).ToList();
            Compor compor = details.Select(x => x.Compor1).FirstOrDefault(x => x != null);

            ltrOrderNumber.Text = entity.GetOrderIDWithPrefix(order.ID);
            ltrPONumber.Text = order.PONumber;
            ltrAccount.Text = order.Company.AccountName;
            ltrCompor.Text = compor != null ? CommonHelper.SetNameInFormate(compor.FirstName, "", compor.LastName) : string.Empty;
            ltrDestination.Text = order.Location != null ? order.Location.LocationName : string.Empty;

            rptOrderItem.DataSource = details.Select(x => new
            {
                OrderNumber = entity.GetOrderIDWithPrefix(x.EquipmentOrderID),
                x.DeviceType.DeviceTypeName,
                x.StyleName,
                OperatorName = CommonHelper.SetNameInFormate(x.Operator.FirstName, x.Operator.MiddleName, x.Operator.LastName),
                OccupantName = x.Occupant != null ? CommonHelper.SetNameInFormate(x.Occupant.FirstName, x.Occupant.MiddleName, x.Occupant.LastName) : string.Empty,
                x.ArrivalDate,
                x.DepartureDate,
                Price = CommonLogic.GetDecimalValueInCurrencyFormat(x.Price),
                ExtPrice = CommonLogic.GetDecimalValueInCurrencyFormat(x.ExtPrice),
                Status = x.Returned ? "Returned" : x.Issued ? "Issued" : "Reserved"
            }).ToList();
            rptOrderItem.DataBind();

            // The order and its extensions each carry their own delivery fee and total.
            List<EquipmentOrder> orders = details.Select(x => x.EquipmentOrder).Distinct().ToList();
            ltrSubTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(details.Sum(x => x.ExtPrice));
            ltrDeliveryFee.Text = CommonLogic.GetDecimalValueInCurrencyFormat(orders.Sum(x => x.DeliveryFee));
            ltrOrderTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(orders.Sum(x => x.CashTotal));
        }
    }
}
