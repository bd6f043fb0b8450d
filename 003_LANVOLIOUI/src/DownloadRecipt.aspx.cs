/*
 * Shows the line items of one equipment order and lets the user download a PDF receipt for any
 * single item, either for a cash (customer) order or for a comp order. Page_Load reads the order
 * ID and the cash/comp switch from the query string on every request and keeps them in two fields.
 * Binding, the row commands and every receipt builder read those fields. A row command builds the
 * receipt in one of two ways: an RDLC report rendered through ReportViewer, or a per-location HTML
 * template whose ##...## placeholders are filled in and converted by HiQPdf. Both ways mark the
 * parent order as receipt-generated and end the response with the PDF sent as an attachment.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using Microsoft.Reporting.WebForms;
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Linq;
using HiQPdf;

namespace LANVOLIO.UI
{
    public partial class DownloadRecipt : System.Web.UI.Page
    {
        /// <summary>
        /// Order whose items are listed and whose receipts are built; it stays 0 when either
        /// query-string value is missing.
        /// </summary>
        long equipmentOrderID = 0;
        /// <summary>
        /// Selects the cash (customer) data, templates and columns over the comp ones; it defaults
        /// to false, so a request without both query-string values takes every comp branch.
        /// </summary>
        bool isForCustomer = false;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Hides the message panel at the start of every request so an earlier error does not
            // linger; the failure handlers below pass divMsg to CommonHelper.ShowMessage when they
            // need to report.
            divMsg.Visible = false;
            // Runs on postbacks as well as on first load, because the row-command handlers run
            // after Page_Load and rely on both fields being set; both values must be present or
            // neither is used.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")) && !string.IsNullOrEmpty(CommonLogic.QueryString("isForCustomer")))
            {
                // Convert.ToInt32 throws on non-numeric text and on values beyond the int range,
                // so the id must be a plain number that fits in an int even though the field is a
                // long.
                equipmentOrderID = Convert.ToInt32(CommonLogic.QueryString("id"));
                // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
                // FormatException on any other text.
                isForCustomer = Convert.ToBoolean(CommonLogic.QueryString("isForCustomer"));
            }
            // The header and list binding happen only on the first request; postbacks do not
            // rebind the list here.
            if (!IsPostBack)
            {
                if (isForCustomer)
                {
                    ltrHeader.Text = "Cash Order Receipt";
                }
                else
                {
                    ltrHeader.Text = "Comp Order Receipt";
                }
                // Must come after the header is set and after isForCustomer is read, because
                // binding raises ItemDataBound, which branches on that field.
                BindOrderItem();
            }
        }

        /// <summary>
        /// Fills the row cells that need formatting: the "$" prices, the discount and two-line
        /// dates. The row object must be the result type that BindOrderItem bound for the same
        /// isForCustomer value, because the as-cast gives null for any other type and the property
        /// reads would then throw.
        /// </summary>
        protected void lvOrderItem_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.ItemType == ListViewItemType.DataItem)
            {
                // Cash rows turn on the price, discount, extended-price and shipping-checkbox
                // cells; comp rows turn on only the Compor cell. Each mode's cells are switched on
                // item by item here.
                if (isForCustomer)
                {
                    // Prices get a "$" prefix. Arrival and departure are split into an MM-dd-yyyy
                    // line and a 12-hour hh:mm AM/PM line, joined by <br> so they stack inside the
                    // cell.
                    var item = e.Item.DataItem as CashOrderItemRecieptDetail_Result;
                    (e.Item.FindControl("tdPrice") as HtmlTableCell).Visible = true;
                    (e.Item.FindControl("tdDiscount") as HtmlTableCell).Visible = true;
                    (e.Item.FindControl("tdExtPrice") as HtmlTableCell).Visible = true;
                    (e.Item.FindControl("tdIncludeShippingAddress") as HtmlTableCell).Visible = true;
                    (e.Item.FindControl("ltrPrice") as Literal).Text = "$" + item.Price.ToString();
                    (e.Item.FindControl("ltrDiscount") as Literal).Text = item.PromotionFigure.ToString();
                    (e.Item.FindControl("ltrExtPrice") as Literal).Text = "$" + item.ExtPrice.ToString();
                    (e.Item.FindControl("ltrArrival") as Literal).Text = item.ArrivalDate.ToString("MM-dd-yyyy") + "<br>" + item.ArrivalDate.ToString("hh:mm tt");
                    (e.Item.FindControl("ltrDeparture") as Literal).Text = item.DepartureDate.ToString("MM-dd-yyyy") + "<br>" + item.DepartureDate.ToString("hh:mm tt");
                }
                else
                {
                    // Comp rows carry no prices; Convert.ToString renders a null Compor as an
                    // empty string instead of throwing.
                    var item = e.Item.DataItem as CompOrderItemRecieptDetail_Result;
                    (e.Item.FindControl("tdCompor") as HtmlTableCell).Visible = true;
                    (e.Item.FindControl("ltrCompor") as Literal).Text = Convert.ToString(item.Compor);                    
                    (e.Item.FindControl("ltrArrival") as Literal).Text = item.ArrivalDate.ToString("MM-dd-yyyy") + "<br>" + item.ArrivalDate.ToString("hh:mm tt");
                    (e.Item.FindControl("ltrDeparture") as Literal).Text = item.DepartureDate.ToString("MM-dd-yyyy") + "<br>" + item.DepartureDate.ToString("hh:mm tt");
                }
            }
        }

        /// <summary>
        /// Handles the two per-row buttons. Each one reads the item's IDs from literals inside the
        /// clicked row, so those literals must hold plain numbers. Command names are lowered before
        /// comparison, so their casing in the markup does not matter.
        /// </summary>
        protected void lvOrderItem_ItemCommand(object sender, ListViewCommandEventArgs e)
        {
            // RDLC route: it needs only the item ID and the device type name, which together
            // choose the report file.
            if (e.CommandName.ToLower() == "generatereceipt")
            {
                var ltrOrderItemID = e.Item.FindControl("ltrOrderItemID") as Literal;
                var ltrDeviceTypeID = e.Item.FindControl("ltrDeviceTypeID") as Literal;
                var ltrDeviceTypeName = e.Item.FindControl("ltrDeviceTypeName") as Literal;
                long ID = Convert.ToInt32(ltrOrderItemID.Text);
                int DeviceTypeID = Convert.ToInt32(ltrDeviceTypeID.Text);
                GenerateRecipt(ID, DeviceTypeID, ltrDeviceTypeName.Text);
            }
            // HTML-template route: it also needs the location name (read from ltrLocationName),
            // the parent order ID for the refund lookup, and the row's shipping-address checkbox.
            if (e.CommandName.ToLower() == "generatereceipthiqpdf")
            {
                var ltrOrderItemID = e.Item.FindControl("ltrOrderItemID") as Literal;
                var ltrOrderID = e.Item.FindControl("ltrOrderID") as Literal;
                var ltrDeviceTypeID = e.Item.FindControl("ltrDeviceTypeID") as Literal;
                var ltrDeviceTypeName = e.Item.FindControl("ltrDeviceTypeName") as Literal;
                var ltrDeviceOccupantName = e.Item.FindControl("ltrLocationName") as Literal;
                var chk = e.Item.FindControl("cbIncludeShippingAddress") as CheckBox;
                // The checkbox state only affects the cash receipt; the comp builder never
                // receives it.
                bool isIncludedShippingAddress = chk.Checked;
                long ID = Convert.ToInt32(ltrOrderItemID.Text);
                int DeviceTypeID = Convert.ToInt32(ltrDeviceTypeID.Text);
                var locationName = ltrDeviceOccupantName.Text;
                long OrderID = Convert.ToInt32(ltrOrderID.Text);
                GenerateReceiptHiqPDF(ID, DeviceTypeID, ltrDeviceTypeName.Text, isIncludedShippingAddress, locationName, OrderID);
            }
        }

        /// <summary>
        /// Runs after binding on every request. It shows the same-named cells that sit directly
        /// under the ListView rather than inside each item. This keeps those cells in step with the
        /// per-item cells that ItemDataBound turned on for the current mode.
        /// </summary>
        protected void lvOrderItem_PreRender(object sender, EventArgs e)
        {
            if (isForCustomer)
            {
                (lvOrderItem.FindControl("tdPrice") as HtmlTableCell).Visible = true;
                (lvOrderItem.FindControl("tdDiscount") as HtmlTableCell).Visible = true;
                (lvOrderItem.FindControl("tdExtPrice") as HtmlTableCell).Visible = true;
                (lvOrderItem.FindControl("tdIncludeShippingAddress") as HtmlTableCell).Visible = true;
            }
            else
            {
                (lvOrderItem.FindControl("tdCompor") as HtmlTableCell).Visible = true;
            }            
        }

        /// <summary>
        /// Loads the order's items in the result shape that matches the mode, so ItemDataBound can
        /// cast each row to that shape.
        /// </summary>
        private void BindOrderItem()
        {
            ReceiptDataEntity entity = new ReceiptDataEntity();
            if (isForCustomer)
            {
                // Passes null as the item filter, whereas the receipt builders pass one item's ID
                // to the same method.
                var customerData = entity.GetCustomerOrderItemRecieptDetail(equipmentOrderID, null);
                lvOrderItem.DataSource = customerData;
                lvOrderItem.DataBind();
            }
            else
            {
                var companyData = entity.GetCompanyOrderItemRecieptDetail(equipmentOrderID, null);
                lvOrderItem.DataSource = companyData;
                lvOrderItem.DataBind();
            }
        }

        /// <summary>
        /// Maps the device type name, compared in lower case, to an RDLC report file and a download
        /// file name, then hands both to the cash or comp renderer. Only the cash/comp choice and
        /// the name matter here.
        /// </summary>
        private void GenerateRecipt(long orderItemID, int deviceTypeID, string deviceTypeName)
        {
            string reportPath = string.Empty;
            string fileName = string.Empty;
            if (isForCustomer)
            {
                switch (deviceTypeName.ToLower())
                {
                    case "scooter":
                        // Report paths are relative, so ReportViewer resolves them against the
                        // application's working location.
                        reportPath = "Report/Scooter_Cash_Reciept.rdlc";
                        // Names end with a dot because the renderer's returned extension is
                        // appended when the Content-Disposition header is written.
                        fileName = "Scooter_Order_Reciept.";
                        break;
                    case "wheelchair":
                        reportPath = "Report/Wheelchair_Cash_Reciept.rdlc";
                        fileName = "Wheelchair_Order_Reciept.";
                        break;
                    case "power wheelchair":
                        reportPath = "Report/PowerWheelchair_Cash_Reciept.rdlc";
                        fileName = "PowerWheelchair_Order_Reciept.";
                        break;
                    default:
                        reportPath = "Report/GenericDeviceType_Cash_Reciept.rdlc";
                        // Any other device uses the generic report, and its file name is the type
                        // name with spaces removed, e.g. "Knee Walker" becomes
                        // "KneeWalker_Order_Reciept.".
                        fileName = deviceTypeName.Replace(" ", "") + "_Order_Reciept.";
                        break;
                }
                GenerateAndDownloadCustomerOrderReceipt(reportPath, fileName, orderItemID);
            }
            else
            {
                // Same mapping as the cash branch, but pointing at the comp report files.
                switch (deviceTypeName.ToLower())
                {
                    case "scooter":
                        reportPath = "Report/Scooter_Comp_Reciept.rdlc";
                        fileName = "Scooter_Order_Reciept.";
                        break;
                    case "wheelchair":
                        reportPath = "Report/Wheelchair_Comp_Reciept.rdlc";
                        fileName = "Wheelchair_Order_Reciept.";
                        break;
                    case "power wheelchair":
                        reportPath = "Report/PowerWheelchair_Comp_Reciept.rdlc";
                        fileName = "PowerWheelchair_Order_Reciept.";
                        break;
                    default:
                        reportPath = "Report/GenericDeviceType_Comp_Reciept.rdlc";
                        fileName = deviceTypeName.Replace(" ", "") + "_Order_Reciept.";
                        break;
                }
                GenerateAndDownloadCompanyOrderReceipt(reportPath, fileName, orderItemID);
            }
        }

        #region ReportViewer

        /// <summary>
        /// Renders the chosen cash RDLC to PDF in memory from two datasets: the order header and
        /// the selected item. It then marks the order and streams the bytes as an attachment.
        /// Rendering errors are shown on the page instead of producing a download.
        /// </summary>
        private void GenerateAndDownloadCustomerOrderReceipt(string reportPath, string fileName, long orderItemID)
        {
            string mimeType = string.Empty;
            string encoding = string.Empty;
            string extension = string.Empty;
            string[] streams;
            Warning[] warnings;
            byte[] bytes = null;

            try
            {
                ReportViewer reportViewer = new ReportViewer();
                // The report must declare a parameter named LANVOLIOTitle; its value is read from
                // configuration on each call.
                ReportParameter param = new ReportParameter("LANVOLIOTitle", CommonLogic.GetConfigValue("LANVOLIOTitle"));
                reportViewer.ProcessingMode = ProcessingMode.Local;
                reportViewer.LocalReport.ReportPath = reportPath;
                reportViewer.LocalReport.SetParameters(param);

                ReceiptDataEntity entity = new ReceiptDataEntity();
                // Header data for this order, narrowed to the selected item by orderItemID.
                var data = entity.GetCustomerOrderRecieptDetail(equipmentOrderID, orderItemID);

                ReportDataSource dataSource = new ReportDataSource();
                // The data source names must match the dataset names defined inside the .rdlc
                // file, or LocalReport cannot bind the data and Render throws.
                dataSource.Name = "CashOrderDataSet";
                dataSource.Value = data;

                var data1 = entity.GetCustomerOrderItemRecieptDetail(equipmentOrderID, orderItemID);
                ReportDataSource dataSource1 = new ReportDataSource();
                dataSource1.Name = "CashOrderItemDataSet";
                dataSource1.Value = data1;

                // Clearing first ensures only these two sources are attached to the local report.
                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.DataSources.Add(dataSource);
                reportViewer.LocalReport.DataSources.Add(dataSource1);

                // Renders the whole report to PDF; mimeType and extension come back from the
                // renderer and feed the response headers below.
                bytes = reportViewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);

                // Placed after Render, so a rendering exception skips it and the order is not
                // marked.
                UpdateEquipmentOrderData(orderItemID);
            }
            catch (Exception ex)
            {
                // Shows both the exception message and, when present, the inner exception's
                // message, separated by a <br>.
                CommonHelper.ShowMessage(MessageType.Failer, "Error at Generate Order Receipt : " + ex.Message +
                    (ex.InnerException != null ? "<br> Inner Exception : " + ex.InnerException.Message : ""), divMsg, lblMsg);
            }
            // The download sits outside the try and runs only when bytes were produced; after a
            // failure, bytes stays null and the page renders normally with the message.
            if (bytes != null && bytes.Length > 0)
            {
                // ClearContent drops any page output buffered so far, so the PDF is the only body.
                // Response.End then stops the page so it does not add its own markup after the
                // file.
                Response.ClearContent();
                Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + extension);
                Response.AddHeader("Content-Length", bytes.Length.ToString());
                Response.ContentType = mimeType;
                Response.BinaryWrite(bytes);
                Response.End();

            }
        }

        /// <summary>
        /// Same steps as the cash renderer, but with the comp datasets CompOrderDataSet and
        /// CompOrderItemDataSet.
        /// </summary>
        private void GenerateAndDownloadCompanyOrderReceipt(string reportPath, string fileName, long orderItemID)
        {
            string mimeType = string.Empty;
            string encoding = string.Empty;
            string extension = string.Empty;
            string[] streams;
            Warning[] warnings;
            byte[] bytes = null;

            try
            {
                // The object initializer sets the processing mode and report path exactly as the
                // cash version does step by step; the path must be set before SetParameters below.
                ReportViewer reportViewer = new ReportViewer()
                {
                    ProcessingMode = ProcessingMode.Local,
                    LocalReport =
                    {
                        ReportPath = reportPath
                    }
                };
                ReportParameter param = new ReportParameter("LANVOLIOTitle", CommonLogic.GetConfigValue("LANVOLIOTitle"));
                reportViewer.LocalReport.SetParameters(param);

                ReceiptDataEntity entity = new ReceiptDataEntity();
                var data = entity.GetCompanyOrderRecieptDetail(equipmentOrderID, orderItemID);
                ReportDataSource dataSource = new ReportDataSource();
                dataSource.Name = "CompOrderDataSet";
                dataSource.Value = data;

                var data1 = entity.GetCompanyOrderItemRecieptDetail(equipmentOrderID, orderItemID);
                ReportDataSource dataSource1 = new ReportDataSource();
                dataSource1.Name = "CompOrderItemDataSet";
                dataSource1.Value = data1;

                reportViewer.LocalReport.DataSources.Clear();
                reportViewer.LocalReport.DataSources.Add(dataSource);
                reportViewer.LocalReport.DataSources.Add(dataSource1);
                
                bytes = reportViewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);

                UpdateEquipmentOrderData(orderItemID);
            }
            catch (Exception ex)
            {
                // Unlike the cash renderer, only the outer exception message is shown here.
                CommonHelper.ShowMessage(MessageType.Failer, "Error at Generate Order Receipt : " + ex.Message, divMsg, lblMsg);
            }
            if (bytes != null && bytes.Length > 0)
            {
                Response.ClearContent();
                Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + extension);
                Response.AddHeader("Content-Length", bytes.Length.ToString());
                Response.ContentType = mimeType;
                Response.BinaryWrite(bytes);
                Response.End();

            }
        }

        #endregion ReportViewer

        /// <summary>
        /// Flags the parent order of one order detail as having a receipt and stamps the time.
        /// Every receipt path calls it, passing the item ID it rendered.
        /// </summary>
        private void UpdateEquipmentOrderData(long equipmentOrderDetailID)
        {
            #region Update Order Has Been Receipt Generate by Admin
            EquipmentOrderDetailEntity objEOD = new EquipmentOrderDetailEntity();
            var data = objEOD.GetEquipmentOrderDetailByID(equipmentOrderDetailID);
            // When the detail does not exist, nothing is changed and no error is raised.
            if (data != null)
            {
                data.EquipmentOrder.IsReceiptGenerated = true;
                // DateTime.Now is local server time.
                data.EquipmentOrder.LastReceiptGeneratedDate = DateTime.Now;
                objEOD.Save(data);
            }
            #endregion
        }


        #region Generate PDF From HIQPDF

        /// <summary>
        /// Chooses the location's HTML receipt template by device type name and cash/comp mode,
        /// plus a base file name without extension. If a template exists, it passes the template to
        /// the matching filler. The device names matched here differ from those in GenerateRecipt.
        /// </summary>
        private void GenerateReceiptHiqPDF(long orderItemID, int deviceTypeID, string deviceTypeName, bool isIncludedShippingAddress, string locationName, long orderid)
        {
            string htmlContent = string.Empty;
            string fileName = string.Empty;
            LocationReceiptTemplateEntity locationReceiptTemplateEntity = new LocationReceiptTemplateEntity();
            var LocationReceiptTemplate = new LocationReceiptTemplate();
            if (isForCustomer)
            {
                // Several device names share one template, e.g. "bariatric scooter" and "portable
                // travel scooter" both use the scooter template and the Scooter_Order_Reciept file
                // name.
                switch (deviceTypeName.ToLower())
                {
                    case "standard scooter":
                    case "bariatric scooter":
                    case "portable travel scooter":
                        // Templates are looked up by location name and template code, so each
                        // location can have its own receipt wording.
                        htmlContent = locationReceiptTemplateEntity.GetLocationTemplateContent(locationName, TemplateCode.CustomerScooter);
                        fileName = "Scooter_Order_Reciept";
                        break;
                    case "manual wheelchair":
                    case "reclining wheelchair":
                        htmlContent = locationReceiptTemplateEntity.GetLocationTemplateContent(locationName, TemplateCode.CustomerWheelchair);
                        fileName = "Wheelchair_Order_Reciept";
                        break;
                    case "standard power wheelchair":
                    case "bariatric power wheelchair":
                        htmlContent = locationReceiptTemplateEntity.GetLocationTemplateContent(locationName, TemplateCode.CustomerPowerWheelchair);
                        fileName = "PowerWheelchair_Order_Reciept";
                        break;
                    default:
                        htmlContent = locationReceiptTemplateEntity.GetLocationTemplateContent(locationName, TemplateCode.CustomerGenericDevice);
                        // Unmatched names use the generic template, and the file name is the type
                        // name without spaces, e.g. "Knee Walker" becomes
                        // "KneeWalker_Order_Reciept".
                        fileName = deviceTypeName.Replace(" ", "") + "_Order_Reciept";
                        break;
                }

                // A missing template stops the process before any data is loaded or the order is
                // marked; the message names both the device type and the location.
                if (string.IsNullOrEmpty(htmlContent))
                {
                    CommonHelper.ShowMessage(MessageType.Failer, "Receipt content of " + deviceTypeName +
                    " for " + locationName + " is not found.", divMsg, lblMsg);
                    return;
                }
                else
                {
                    // Prepends a style rule that removes paragraph margins and padding, so the
                    // template's <p> blocks stack tightly in the PDF.
                    htmlContent = "<style type='text/css'> p { margin:0px; padding:0px; } </style>" + htmlContent;
                }
                GenerateAndDownloadCustomerOrderReceiptHiqPDF(htmlContent, fileName, orderItemID, isIncludedShippingAddress, orderid);
            }
            else
            {
                // Comp branch: it uses the same name groups and file names but the Company
                // template codes, and it does not pass the shipping flag or the order ID to the
                // comp filler.
                switch (deviceTypeName.ToLower())
                {
                    case "standard scooter":
                    case "bariatric scooter":
                    case "portable travel scooter":
                        htmlContent = locationReceiptTemplateEntity.GetLocationTemplateContent(locationName, TemplateCode.CompanyScooter);
                        fileName = "Scooter_Order_Reciept";
                        break;
                    case "manual wheelchair":
                    case "reclining wheelchair":
                        htmlContent = locationReceiptTemplateEntity.GetLocationTemplateContent(locationName, TemplateCode.CompanyWheelchair);
                        fileName = "Wheelchair_Order_Reciept";
                        break;
                    case "standard power wheelchair":
                    case "bariatric power wheelchair":
                        htmlContent = locationReceiptTemplateEntity.GetLocationTemplateContent(locationName, TemplateCode.CompanyPowerWheelchair);
                        fileName = "PowerWheelchair_Order_Reciept";
                        break;
                    default:
                        htmlContent = locationReceiptTemplateEntity.GetLocationTemplateContent(locationName, TemplateCode.CompanyGenericDevice);
                        fileName = deviceTypeName.Replace(" ", "") + "_Order_Reciept";
                        break;
                }

                if (string.IsNullOrEmpty(htmlContent))
                {
                    CommonHelper.ShowMessage(MessageType.Failer, "Receipt content of " + deviceTypeName +
                    " for " + locationName + " is not found.", divMsg, lblMsg);
                    return;
                }
                else
                {
                    htmlContent = "<style type='text/css'> p { margin:0px; padding:0px; } </style>" + htmlContent;
                }
                GenerateAndDownloadCompanyOrderReceiptHiqPDF(htmlContent, fileName, orderItemID);
            }
        }


        /// <summary>
        /// Fills the cash template's ##...## placeholders from the order header (data), the
        /// selected item (data1), the order detail (eodData) and the pickup location. It marks the
        /// order and then streams the PDF. Any exception, including one from an empty result list
        /// or a missing detail, ends in the on-page message.
        /// </summary>
        private void GenerateAndDownloadCustomerOrderReceiptHiqPDF(string htmlContent, string fileName, long orderItemID, bool isIncludedShippingAddress, long orderid)
        {
            try
            {
                ReceiptDataEntity entity = new ReceiptDataEntity();
                // Only the first row of each result is used, so each query must return at least
                // one row for this item; an empty list throws on [0] and lands in the catch.
                var data = entity.GetCustomerOrderRecieptDetail(equipmentOrderID, orderItemID);
                var data1 = entity.GetCustomerOrderItemRecieptDetail(equipmentOrderID, orderItemID);
                // The order detail record supplies the pickup location, the shipping address and
                // the ID for the delivery-order lookup; a null result throws on the next line.
                var eodData = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByID(orderItemID);

                var locationData = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64((eodData.PickupLocationID)));


                // Looks up an order linked to this detail for delivery; when there is none, the
                // delivery fee counts as 0.
                var equipmentOrderData = new EquipmentOrderEntity().GetEquipmentOrderByDeliveryEquipmentOrderDetailID(eodData.ID);
                decimal DeliveryFee = equipmentOrderData == null ? 0m : equipmentOrderData.DeliveryFee;

                // The final total adds the delivery fee to the extended price before the discount
                // and tax are applied. For example, price 100, fee 20, 10% off and 8% tax give
                // 116.64.
                var finalcoast = GenralCalculationToGeneratePDF("finalcoast", Convert.ToString(data[0].RefundedText), Convert.ToString(data1[0].ExtPrice), Convert.ToString(data[0].PercentageOff), Convert.ToString(data[0].TaxPercent), Convert.ToString(data[0].BounceBackOff), DeliveryFee);
                // The subtotal uses only the extended price less the percentage discount, without
                // the delivery fee or tax; the same inputs give 90.
                var subtotal = GenralCalculationToGeneratePDF("subtotal", Convert.ToString(data[0].RefundedText), Convert.ToString(data1[0].ExtPrice), Convert.ToString(data[0].PercentageOff), Convert.ToString(data[0].TaxPercent), Convert.ToString(data[0].BounceBackOff), DeliveryFee);

                // Builds the payment line only when a capture transaction ID exists: the amount,
                // card number, card name and auth code, joined with &nbsp;. When the header has
                // refund text, a parenthesised status follows.
                StringBuilder captureTransIDAuth = new StringBuilder();
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].CaptureTransID)))
                {
                    captureTransIDAuth.Append("Credit Card:  $");
                    captureTransIDAuth.Append(Convert.ToString(data[0].CreditCardAmount));
                    captureTransIDAuth.Append("&nbsp;" + Convert.ToString(data[0].CreditCardNo));
                    captureTransIDAuth.Append("&nbsp;" + Convert.ToString(data[0].CreditCardName));
                    captureTransIDAuth.Append("&nbsp;Auth=" + Convert.ToString(data[0].CaptureAuthCode));
                    if (!string.IsNullOrEmpty(Convert.ToString(data[0].RefundedText)))
                    {
                        captureTransIDAuth.Append("&nbsp; (");
                        // When any void or refund transaction of payment type 1 exists for the
                        // order, the status reads "Voided"; otherwise it shows the stored refund
                        // text.
                        var refundtransaction = new RefundTransactionEntity().GetAllVoidRefundTransactionByOrderIdAndPaymentType(orderid, 1);
                        bool result = refundtransaction.Count() > 0 ? true : false;
                        if (result)
                        {
                            captureTransIDAuth.Append("Voided");
                        }
                        else
                        {
                            captureTransIDAuth.Append(Convert.ToString(data[0].RefundedText));
                        }
                        captureTransIDAuth.Append(")");
                    }

                }
                else
                {
                    captureTransIDAuth.Append("");
                }


                // Placeholders are swapped with plain string.Replace, so every occurrence is
                // replaced and a placeholder missing from a template is simply skipped.
                htmlContent = htmlContent.Replace("##DeviceTypeName##", Convert.ToString(data[0].DeviceTypeName));
                htmlContent = htmlContent.Replace("##CaptureTransID##", Convert.ToString(captureTransIDAuth));
                htmlContent = htmlContent.Replace("##RentalType##", Convert.ToString(data1[0].RentalType));
                htmlContent = htmlContent.Replace("##CurrentDate##", DateTime.Now.ToString("MM/dd/yyyy"));
                htmlContent = htmlContent.Replace("##OrderID##", new EquipmentOrderEntity().GetOrderIDWithPrefix(equipmentOrderID));
                // Names and addresses are HTML-encoded because the result is parsed as HTML by the
                // converter; other fields, such as the location and device type name, are inserted
                // as they are.
                htmlContent = htmlContent.Replace("##BillTo##", HttpUtility.HtmlEncode(Convert.ToString(data[0].CustomerFullName)));
                htmlContent = htmlContent.Replace("##OperatorName##", HttpUtility.HtmlEncode(Convert.ToString(data1[0].OperatorOccupantName)));
                htmlContent = htmlContent.Replace("##Location##", Convert.ToString(data1[0].LocationName));
                htmlContent = htmlContent.Replace("##DeliveryFee##", "$" + Convert.ToString(DeliveryFee));

                StringBuilder pickupAddress = new StringBuilder();
                // The pickup line shows the detail's shipping address when one is set, and
                // otherwise the pickup location's name. It is left empty when the location lookup
                // returned nothing.
                if (eodData.IsShippingAddress)
                {
                    // When the shipping flag is set, ShipStateID must have a value, because .Value
                    // throws otherwise and the catch reports it.
                    var shippingname = new StateEntity().GetStateByID(eodData.ShipStateID.Value);
                    pickupAddress.Append(HttpUtility.HtmlEncode(eodData.ShipAddress1) + ", ");
                    if (!string.IsNullOrEmpty(eodData.ShipAddress2))
                    {
                        pickupAddress.Append(HttpUtility.HtmlEncode(eodData.ShipAddress2) + ", ");
                    }
                    pickupAddress.Append(HttpUtility.HtmlEncode(eodData.ShipCity) + ", ");
                    pickupAddress.Append(shippingname.StateName + ", ");
                    pickupAddress.Append(HttpUtility.HtmlEncode(eodData.ShipZip));
                }
                else
                {
                    if (locationData != null)
                    {
                        pickupAddress.Append(locationData.CustomerPickupLocationName);
                    }
                }
                htmlContent = htmlContent.Replace("##PickupLocation##", pickupAddress.ToString());
                // Dates are written as MM-dd-yyyy followed by a 12-hour time with AM/PM.
                htmlContent = htmlContent.Replace("##Arrival##", string.IsNullOrEmpty(Convert.ToString(data1[0].ArrivalDate)) ? "" : data1[0].ArrivalDate.ToString("MM-dd-yyyy hh:mm tt"));
                htmlContent = htmlContent.Replace("##Departure##", string.IsNullOrEmpty(Convert.ToString(data1[0].DepartureDate)) ? "" : data1[0].DepartureDate.ToString("MM-dd-yyyy hh:mm tt"));
                htmlContent = htmlContent.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOTitle"));
                // When the header has refund text, the unit and extended prices show a leading
                // minus, e.g. "-$100" instead of "$100".
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].RefundedText)))
                {
                    htmlContent = htmlContent.Replace("##Price##", "-$" + Convert.ToString(data1[0].Price));
                    htmlContent = htmlContent.Replace("##ExtPrice##", "-$" + Convert.ToString(data1[0].ExtPrice));

                }
                else
                {
                    htmlContent = htmlContent.Replace("##Price##", "$" + Convert.ToString(data1[0].Price));
                    htmlContent = htmlContent.Replace("##ExtPrice##", "$" + Convert.ToString(data1[0].ExtPrice));
                }
                htmlContent = htmlContent.Replace("##Discount##", Convert.ToString(data1[0].PromotionFigure));
                htmlContent = htmlContent.Replace("##PercentageOff##", Convert.ToString(data[0].PercentageOff));
                // The bounce-back row appears only for a value above 0. Otherwise the regex
                // removes the whole template row whose id starts with BounceBackOff, up to its
                // first </tr>. Singleline mode lets the match cross line breaks.
                if (data[0].BounceBackOff != null)
                {
                    if (data[0].BounceBackOff > 0)
                    {
                        htmlContent = htmlContent.Replace("##BounceBackOff##", Convert.ToString(data[0].BounceBackOff));
                    }
                    else
                    {
                        htmlContent = System.Text.RegularExpressions.Regex.Replace(htmlContent, "<tr id=\"BounceBackOff.+?<\\/tr>", string.Empty, System.Text.RegularExpressions.RegexOptions.Singleline);
                    }
                }
                else
                {
                    htmlContent = System.Text.RegularExpressions.Regex.Replace(htmlContent, "<tr id=\"BounceBackOff.+?<\\/tr>", string.Empty, System.Text.RegularExpressions.RegexOptions.Singleline);
                }
                // These values come from GenralCalculationToGeneratePDF and already carry "$" and,
                // for refunds, the leading "-".
                htmlContent = htmlContent.Replace("##SubTotal##", subtotal);
                htmlContent = htmlContent.Replace("##TaxRate##", Convert.ToString(data[0].TaxPercent));
                htmlContent = htmlContent.Replace("##FinalCoast##", finalcoast);
                htmlContent = htmlContent.Replace("##Provided##", Convert.ToString(data[0].Provided));
                htmlContent = htmlContent.Replace("##CompanyName##", Convert.ToString(data[0].CompanyName));
                htmlContent = htmlContent.Replace("##Complaints##", Convert.ToString(data[0].Complaints));
                htmlContent = htmlContent.Replace("##EquipmentThrough##", Convert.ToString(data[0].EquipmentThrough));
                htmlContent = htmlContent.Replace("##AndItsAffiliates##", Convert.ToString(data[0].AndItsAffiliates));
                StringBuilder billAddress = new StringBuilder();
                // Pattern for the bill-to block: each non-empty value becomes one line ending in
                // <br />, e.g. Address1 "A" and CityStateZip "B" give "A<br />B<br />".
                var customerAddressAppend = "##itemToReplace##<br />";

                if (!string.IsNullOrEmpty(Convert.ToString(data[0].Address1)))
                {
                    billAddress.Append(customerAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].Address1))));
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].Address2)))
                {
                    billAddress.Append(customerAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].Address2))));
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].CityStateZip)))
                {
                    billAddress.Append(customerAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].CityStateZip))));
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].PhoneNumber)))
                {
                    billAddress.Append(customerAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].PhoneNumber))));
                }

                // The checkbox decides where a shipping address appears. With the box ticked and
                // the detail flagged for shipping, it fills ##ShippingAddress##. With the box
                // ticked but no flag, the header's ship lines are added under the bill-to block.
                // With the box clear, no shipping address is shown.
                if (isIncludedShippingAddress)
                {
                    if (eodData.IsShippingAddress)
                    {
                        StringBuilder shippingAddress = new StringBuilder();
                        var shippingname = new StateEntity().GetStateByID(eodData.ShipStateID.Value);

                        shippingAddress.Append(HttpUtility.HtmlEncode(eodData.ShipAddress1) + ", ");
                        if (!string.IsNullOrEmpty(eodData.ShipAddress2))
                        {
                            shippingAddress.Append(HttpUtility.HtmlEncode(eodData.ShipAddress2) + ", ");
                        }
                        shippingAddress.Append(HttpUtility.HtmlEncode(eodData.ShipCity) + ", ");
                        shippingAddress.Append(shippingname.StateName + ", ");
                        shippingAddress.Append(HttpUtility.HtmlEncode(eodData.ShipZip));

                        // The heading uses an inline bold style, followed by the comma-joined
                        // detail shipping address.
                        htmlContent = htmlContent.Replace("##ShippingAddress##", "<span style=font-weight:bold;>Shipping Address</span><br/>" + shippingAddress.ToString());
                    }
                    else
                    {
                        htmlContent = htmlContent.Replace("##ShippingAddress##", "");
                        var customerShippingAddressAppend = "##itemToReplace##<br />";
                        // The "Shipping Address" heading is appended only when at least one of the
                        // three ship values is present, so an empty address adds no heading.
                        if (!string.IsNullOrEmpty(Convert.ToString(data[0].ShipAddress1)) || !string.IsNullOrEmpty(Convert.ToString(data[0].ShipAddress2)) || !string.IsNullOrEmpty(Convert.ToString(data[0].ShipCityStateZip)))
                        {
                            billAddress.Append(customerShippingAddressAppend.Replace("##itemToReplace##", "<br><b>Shipping Address</b>"));
                            if (!string.IsNullOrEmpty(Convert.ToString(data[0].ShipAddress1)))
                            {
                                billAddress.Append(customerShippingAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].ShipAddress1))));
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(data[0].ShipAddress2)))
                            {
                                billAddress.Append(customerShippingAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].ShipAddress2))));
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(data[0].ShipCityStateZip)))
                            {
                                billAddress.Append(customerShippingAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].ShipCityStateZip))));
                            }
                        }

                    }
                }
                else
                {
                    // Unticked: the placeholder becomes a single space.
                    htmlContent = htmlContent.Replace("##ShippingAddress##", " ");
                }


                // Must run after the shipping branch, because that branch may append ship lines to
                // billAddress.
                htmlContent = htmlContent.Replace("##BillToAddress##", Convert.ToString(billAddress));
                // The order is marked before conversion, so the flag is set even if the HiQPdf
                // conversion below throws.
                UpdateEquipmentOrderData(orderItemID);
                CodeForHIQPDFGenrate(htmlContent, fileName);
            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(MessageType.Failer, "Error at Generate Order Receipt : " + ex.Message, divMsg, lblMsg);
            } 
        }

        /// <summary>
        /// Fills the comp template from the comp header and item rows: the comp and customer names
        /// and addresses, Compor, the pickup and shipping address, and legal text fields. It then
        /// marks the order and streams the PDF. No prices, totals or payment lines are involved,
        /// and the shipping address is included whenever the detail has one.
        /// </summary>
        private void GenerateAndDownloadCompanyOrderReceiptHiqPDF(string htmlContent, string fileName, long orderItemID)
        {
            try
            {
                ReceiptDataEntity entity = new ReceiptDataEntity();
                var data = entity.GetCompanyOrderRecieptDetail(equipmentOrderID, orderItemID);
                var data1 = entity.GetCompanyOrderItemRecieptDetail(equipmentOrderID, orderItemID);
                var eodData = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByID(orderItemID);

                var locationData = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64((eodData.PickupLocationID)));

                htmlContent = htmlContent.Replace("##DeviceTypeName##", Convert.ToString(data[0].DeviceTypeName));
                htmlContent = htmlContent.Replace("##RentalType##", Convert.ToString(data1[0].RentalType));
                htmlContent = htmlContent.Replace("##CurrentDate##", DateTime.Now.ToString("MM/dd/yyyy"));
                htmlContent = htmlContent.Replace("##OrderID##", new EquipmentOrderEntity().GetOrderIDWithPrefix(equipmentOrderID));
                // The comp name fills ##BillToComp##, and the customer name is prefixed with <br/>
                // so it starts on a new line in ##BillTo##.
                htmlContent = htmlContent.Replace("##BillToComp##", HttpUtility.HtmlEncode(Convert.ToString(data[0].CompFullName)));
                htmlContent = htmlContent.Replace("##BillTo##", "<br/>" + HttpUtility.HtmlEncode(Convert.ToString(data[0].CustomerFullName)));
                htmlContent = htmlContent.Replace("##OperatorName##", HttpUtility.HtmlEncode(Convert.ToString(data1[0].OperatorOccupantName)));
                htmlContent = htmlContent.Replace("##Location##", Convert.ToString(data1[0].LocationName));
                htmlContent = htmlContent.Replace("##Arrival##", string.IsNullOrEmpty(Convert.ToString(data1[0].ArrivalDate)) ? "" : data1[0].ArrivalDate.ToString("MM-dd-yyyy hh:mm tt"));
                htmlContent = htmlContent.Replace("##Departure##", string.IsNullOrEmpty(Convert.ToString(data1[0].DepartureDate)) ? "" : data1[0].DepartureDate.ToString("MM-dd-yyyy hh:mm tt"));
                htmlContent = htmlContent.Replace("##Compor##", Convert.ToString(data1[0].Compor));
                htmlContent = htmlContent.Replace("##Provided##", Convert.ToString(data[0].Provided));
                htmlContent = htmlContent.Replace("##CompanyName##", Convert.ToString(data[0].CompanyName));
                htmlContent = htmlContent.Replace("##Complaints##", Convert.ToString(data[0].Complaints));
                htmlContent = htmlContent.Replace("##EquipmentThrough##", Convert.ToString(data[0].EquipmentThrough));
                htmlContent = htmlContent.Replace("##AndItsAffiliates##", Convert.ToString(data[0].AndItsAffiliates));
                htmlContent = htmlContent.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOTitle"));



                StringBuilder pickupAddress = new StringBuilder();
                // Same rule as on the cash receipt: the detail's shipping address when flagged,
                // otherwise the pickup location name or nothing.
                if (eodData.IsShippingAddress)
                {
                    var shippingname = new StateEntity().GetStateByID(eodData.ShipStateID.Value);
                    pickupAddress.Append(HttpUtility.HtmlEncode(eodData.ShipAddress1) + ", ");
                    if (!string.IsNullOrEmpty(eodData.ShipAddress2))
                    {
                        pickupAddress.Append(HttpUtility.HtmlEncode(eodData.ShipAddress2) + ", ");
                    }
                    pickupAddress.Append(HttpUtility.HtmlEncode(eodData.ShipCity) + ", ");
                    pickupAddress.Append(shippingname.StateName + ", ");
                    pickupAddress.Append(HttpUtility.HtmlEncode(eodData.ShipZip));
                }
                else
                {
                    if (locationData != null)
                    {
                        pickupAddress.Append(locationData.CustomerPickupLocationName);
                    }
                }
                htmlContent = htmlContent.Replace("##PickupLocation##", pickupAddress.ToString());



                // No checkbox applies here: a flagged detail always fills ##ShippingAddress##, and
                // otherwise the placeholder is cleared.
                if (eodData.IsShippingAddress)
                {
                    StringBuilder shippingAddress = new StringBuilder();
                    var shippingname = new StateEntity().GetStateByID(eodData.ShipStateID.Value);

                    shippingAddress.Append(HttpUtility.HtmlEncode(eodData.ShipAddress1) + ", ");
                    if (!string.IsNullOrEmpty(eodData.ShipAddress2))
                    {
                        shippingAddress.Append(HttpUtility.HtmlEncode(eodData.ShipAddress2) + ", ");
                    }
                    shippingAddress.Append(HttpUtility.HtmlEncode(eodData.ShipCity) + ", ");
                    shippingAddress.Append(shippingname.StateName + ", ");
                    shippingAddress.Append(HttpUtility.HtmlEncode(eodData.ShipZip));

                    htmlContent = htmlContent.Replace("##ShippingAddress##", "<span style=font-weight:bold;>Shipping Address</span><br/>" + shippingAddress.ToString());
                }
                else
                {
                    htmlContent = htmlContent.Replace("##ShippingAddress##", "");
                }

                StringBuilder billAddress = new StringBuilder();
                var customerAddressAppend = "##itemToReplace##<br />";
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].Address1)))
                {
                    billAddress.Append(customerAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].Address1))));
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].Address2)))
                {
                    billAddress.Append(customerAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].Address2))));
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].CityStateZip)))
                {
                    billAddress.Append(customerAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].CityStateZip))));
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].PhoneNumber)))
                {
                    billAddress.Append(customerAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].PhoneNumber))));
                }

                htmlContent = htmlContent.Replace("##BillToAddress##", Convert.ToString(billAddress));

                // The comp address block follows the same one-line-per-non-empty-value pattern as
                // the customer block, and fills its own ##BillToCompAddress## placeholder.
                StringBuilder billAddressComp = new StringBuilder();
                var companyAddressAppend = "##itemToReplace##<br />";
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].CompAddress1)))
                {
                    billAddressComp.Append(companyAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].CompAddress1))));
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].CompAddress2)))
                {
                    billAddressComp.Append(companyAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].CompAddress2))));
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].CompCityStateZip)))
                {
                    billAddressComp.Append(companyAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].CompCityStateZip))));
                }
                if (!string.IsNullOrEmpty(Convert.ToString(data[0].CompPhoneNumber)))
                {
                    billAddressComp.Append(companyAddressAppend.Replace("##itemToReplace##", HttpUtility.HtmlEncode(Convert.ToString(data[0].CompPhoneNumber))));
                }

                htmlContent = htmlContent.Replace("##BillToCompAddress##", Convert.ToString(billAddressComp));
                // As on the cash path, the order is marked before the PDF is converted and sent.
                UpdateEquipmentOrderData(orderItemID);
                CodeForHIQPDFGenrate(htmlContent, fileName);

            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(MessageType.Failer, "Error at Generate Order Receipt : " + ex.Message, divMsg, lblMsg);
            }
        }

        /// <summary>
        /// Generate PDF
        /// </summary>
        /// <param name="htmlContent">html Code</param>
        /// <param name="fileName">File Name</param>
        public void CodeForHIQPDFGenrate(string htmlContent, string fileName)
        {
            // Converts the filled HTML to a PDF in memory and writes it as an attachment named
            // fileName.pdf. Response.End ends the request after the bytes are written. The licence
            // serial comes from configuration.
            HtmlToPdf htmlToPdfConverter = new HtmlToPdf();
            htmlToPdfConverter.SerialNumber = CommonLogic.GetConfigValue("HiQPdfSerialKey");
            htmlToPdfConverter.BrowserWidth = 1100;
            htmlToPdfConverter.HtmlLoadedTimeout = 0;
            // Page size is given in PDF points (72 per inch), so this is a 9 by 11 inch portrait
            // page.
            htmlToPdfConverter.Document.PageSize = new PdfPageSize(9f * 72, 11 * 72);
            htmlToPdfConverter.Document.PageOrientation = PdfPageOrientation.Portrait;
            htmlToPdfConverter.Document.PdfStandard = PdfStandard.Pdf;
            // A single value sets every margin to 18 points, a quarter inch.
            htmlToPdfConverter.Document.Margins = new PdfMargins(18);
            htmlToPdfConverter.Document.FontEmbedding = true;
            htmlToPdfConverter.Document.ForceFitPageWidth = true;
            htmlToPdfConverter.Document.FitPageWidth = true;
            htmlToPdfConverter.Document.FitPageHeight = true;
            htmlToPdfConverter.TriggerMode = ConversionTriggerMode.Auto;
            htmlToPdfConverter.Document.Security.AllowPrinting = true;

            byte[] pdfBuffer = null;
            string ht = htmlContent;
            String baseUrl = "";
            // An empty base URL is passed with the HTML string.
            pdfBuffer = htmlToPdfConverter.ConvertHtmlToMemory(ht, baseUrl);
            HttpContext.Current.Response.AddHeader("Content-Type", "application/pdf");
            // The header carries the attachment disposition, the file name with a .pdf extension,
            // and the byte count as a size parameter.
            HttpContext.Current.Response.AddHeader("Content-Disposition", String.Format("{0}; filename=" + fileName + ".pdf; size={1}", "attachment", pdfBuffer.Length.ToString()));
            HttpContext.Current.Response.BinaryWrite(pdfBuffer);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Computes one receipt money string from text inputs: "subtotal" or "finalcoast", compared
        /// in lower case; any other value returns "". Non-empty RefundedText prefixes "-" to the
        /// "$" amount. A parse failure is swallowed, and whatever was appended before it is
        /// returned, e.g. just "-".
        /// </summary>
        public string GenralCalculationToGeneratePDF(string calculationFor, string RefundedText, string extPriceValue, string percentageOffValue, string taxPercentValue, string bounceBackOffValue, decimal DeliveryFee)
        {
            StringBuilder sb = new StringBuilder();
            decimal priceValue = 0.00m;
            decimal totalvalue = 0.00m;
            decimal percentageOff;
            decimal totalPriceValue = 0.00m;
            decimal taxPercent = 0.00m;
            decimal deliveryFee= 0.00m;
            decimal bounceBackOff = 0;
            try
            {
                if (calculationFor.ToLower() == "subtotal")
                {
                    if (!string.IsNullOrEmpty(RefundedText))
                    {
                        sb = sb.Append("-");
                    }
                    // Without an extended price, the subtotal stays 0 and the result is "$0" (or
                    // "-$0" when refunded).
                    if (!string.IsNullOrEmpty(extPriceValue))
                    {
                        priceValue = decimal.Parse(extPriceValue);
                        totalvalue = priceValue;
                        if (!string.IsNullOrEmpty(percentageOffValue))
                        {
                            percentageOff = decimal.Parse(percentageOffValue);
                            // Subtotal is price less the percentage off, e.g. 100 with 10 off
                            // gives 100 - 10 = 90. An empty percentage leaves the price unchanged.
                            totalvalue = priceValue - ((priceValue * percentageOff) / 100);
                        }
                    }
                    sb = sb.Append("$" + Convert.ToString(totalvalue));
                }
                if (calculationFor.ToLower() == "finalcoast")
                {
                    if (!string.IsNullOrEmpty(RefundedText))
                    {
                        sb = sb.Append("-");
                    }
                    // The final total is produced only when an extended price exists; otherwise
                    // the result is just "" or "-".
                    if (!string.IsNullOrEmpty(extPriceValue))
                    {
                        deliveryFee = DeliveryFee;
                        // The delivery fee is added before any discount or tax, so it is
                        // discounted and taxed along with the price.
                        priceValue = decimal.Parse(extPriceValue) + deliveryFee;
                        percentageOff = decimal.Parse(percentageOffValue);
                        taxPercent = decimal.Parse(taxPercentValue);
                        // In this branch, an empty bounce-back value counts as 0, while the
                        // percentage and tax must parse or the catch returns the partial string.
                        bounceBackOff = string.IsNullOrEmpty(bounceBackOffValue) ? 0 : decimal.Parse(bounceBackOffValue);

                        if (bounceBackOff == 0)
                        {
                            // Without bounce-back: discount, then tax on the discounted amount,
                            // rounded to 2 places. For example, 120 with 10% off gives 108, plus
                            // 8% tax of 8.64, for 116.64.
                            totalPriceValue = (Math.Round((priceValue - ((priceValue * percentageOff) / 100) + (((priceValue - ((priceValue * percentageOff) / 100)) * taxPercent) / 100)), 2));
                        }
                        else
                        {
                            var bounceBackDiscount = (priceValue - ((priceValue * percentageOff) / 100));
                            // With bounce-back, a second percentage comes off the already
                            // discounted amount before tax. For example, 108 less 5% gives 102.6,
                            // plus 8% tax of 8.208, for 110.808, rounded to 110.81.
                            totalPriceValue = Math.Round(bounceBackDiscount - (bounceBackDiscount * (bounceBackOff) / 100) + ((bounceBackDiscount - (bounceBackDiscount * (bounceBackOff) / 100)) * taxPercent / 100), 2);
                        }
                        sb = sb.Append("$" + Convert.ToString(totalPriceValue));
                    }
                }
            }
            catch (Exception)
            {

            }
            return sb.ToString();
        }
        #endregion
    }
}
