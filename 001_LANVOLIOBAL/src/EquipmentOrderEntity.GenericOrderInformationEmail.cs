/*
 * Builds and sends the HTML order-confirmation email for one equipment order, then records an
 * electronic attestation for it. GenericOrderInformationEmail loads the location's kiosk order
 * template and fills its ##…## placeholders step by step: one table row per order detail, an
 * optional PDF attachment for online non-company orders, and then the shipping, billing and total
 * sections. The finished HTML goes to the daily text log through WriteLog before it is mailed. The
 * operator and device type of the last detail row processed are kept in locals. They decide the
 * PDF content, the attestation record and whether a separate operator email goes out. Any
 * exception is logged and replaced by a generic exception.
 */
namespace LANVOLIO.BAL
{
    #region

    using System;
    using System.Net.Mail;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Linq;
    using LANVOLIO.DAL;
    using System.Web;
    using System.Transactions;
    using System.Text;
    using System.IO;
    using System.Data.SqlTypes;
    using LANVOLIO.BAL.ServiceClass;
    using LANVOLIO.Utility;
    using System.Net.Http;
    using Newtonsoft.Json;
    #endregion

    #region EquipmentOrderEntity

    public partial class EquipmentOrderEntity : BaseEntity
    {
        /// <summary>
        /// Appends a message to a per-day text file named Levels_Log_ plus the current date in
        /// dd_MM_yyyy form. The file sits in a LogFiles folder under the application base
        /// directory. Each entry is a dashed separator line, a newline, then the message.
        /// Convert.ToString turns a null message into an empty entry rather than throwing.
        /// </summary>
        private void WriteLog(string sMsg)
        {
            string _sErrLine = "-------------------------------------";
            _sErrLine += System.Environment.NewLine + Convert.ToString(sMsg);
            // The file name depends on today's date, so entries written on different days go to
            // different files and nothing here ever deletes old files.
            string fileName = "Levels_Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt";
            // GetDirectoryName on the base directory, which normally ends in a separator, yields
            // the base folder itself, so the logs land in <base>\LogFiles.
            var dir = System.IO.Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory) + "\\LogFiles";
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }

            // The second argument true opens the file in append mode, creating it if absent, so
            // earlier entries of the same day are kept.
            StreamWriter sw = new StreamWriter(dir + "\\" + fileName, true);
            sw.WriteLine(_sErrLine);
            sw.Close();
        }

        #region GenericOrderInformationEmail

        /// <summary>
        /// Fills the template, sends the customer email and saves the attestation, all in one try
        /// block. The order must come with its Location and Customer navigation properties loaded,
        /// because they are read directly throughout. Any failure along the way stops the remaining
        /// steps and surfaces as the generic exception thrown in the catch block.
        /// </summary>
        public void GenericOrderInformationEmail(LANVOLIO.DAL.EquipmentOrder equipmentOrder)
        {
            // These two IDs are overwritten on every loop pass, so after the loop they hold the
            // values of the last detail row in sorted order. They stay 0 when the order has no
            // details.
            Int64 operatorID;
            Int64 deviceTypeID;
            try
            {
                byte[] attachment = null;
                string sTemplate = string.Empty;
                DAL.LocationReceiptTemplate locationReceiptTemplate = new DAL.LocationReceiptTemplate();
                LocationReceiptTemplateEntity locationReceiptTemplatevObj = new LocationReceiptTemplateEntity();
                // The template is looked up by location name together with the kiosk order
                // template code. Every later step edits this one string with plain Replace calls,
                // so each placeholder is replaced at all of its occurrences.
                sTemplate = locationReceiptTemplatevObj.GetLocationTemplateContent(equipmentOrder.Location.LocationName, TemplateCode.KioskOrderTemplateCode);
                // Only the customer's first name is HTML-encoded here. The merchant and title
                // values come from configuration and are inserted as they are.
                sTemplate = sTemplate.Replace("##Customer##", HttpUtility.HtmlEncode(equipmentOrder.Customer.FirstName));
                sTemplate = sTemplate.Replace("##Merchant##", CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));


                #region OrderId With Date-store-transaction show in Pdf and mail.
                // The invoice number shown in the mail is the prefixed form produced by
                // GetOrderIDWithPrefix, not the raw numeric ID. The customer ID placeholder below
                // gets the raw CustomerID.
                string OrderId = GetOrderIDWithPrefix(equipmentOrder.ID);
                sTemplate = sTemplate.Replace("##InvoiceNumber##", OrderId);
                #endregion

                sTemplate = sTemplate.Replace("##CustomerId##", Convert.ToString(equipmentOrder.CustomerID));
                sTemplate = sTemplate.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));

                operatorID = 0;
                deviceTypeID = 0;
                // These are the order's sub-lines; each one becomes one row of the order table.
                // The table-building block runs only when at least one exists.
                List<EquipmentOrderDetail> lstEquipmentOrderDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByEquipmentOrderID(equipmentOrder.ID);

                List<GetDevicePropertyOptionsDetail_Result> lstDevicePropertyOptionsDetail = new List<GetDevicePropertyOptionsDetail_Result>();

                StringBuilder sbOrderInformation = new StringBuilder();
                StringBuilder sbOrderInformationWithOperator = new StringBuilder();
                // When there are no details, both builders stay empty, so
                // ##OrderItemsDetailWithOperator## is later replaced with an empty string. The PDF
                // attachment also stays null in that case.
                if (lstEquipmentOrderDetail != null && lstEquipmentOrderDetail.Count > 0)
                {
                    int i = 0;
                    WriteLog("(GenericOrderInformationEmail) Record Found From EquipmentOrderDetail Table. " + lstEquipmentOrderDetail.Count.ToString());
                    for (i = 0; i < lstEquipmentOrderDetail.Count; i++)
                    {
                        // Rows with IsBonusBillingProfile true sort before false ones. The sort is
                        // stable, so re-sorting the already sorted list on every pass keeps the
                        // same order, and index i stays consistent. The reassigned sorted list is
                        // also what the attestation's lstEquipmentOrderDetail[0] refers to later.
                        lstEquipmentOrderDetail = lstEquipmentOrderDetail.OrderByDescending(x => x.IsBonusBillingProfile).ToList();

                        // The operator's first and last name are joined by a space and encoded
                        // together for the first table cell. Convert.ToString turns a missing name
                        // part into an empty string.
                        string fullName = HttpUtility.HtmlEncode(Convert.ToString(lstEquipmentOrderDetail[i].Operator.FirstName) + ' ' + Convert.ToString(lstEquipmentOrderDetail[i].Operator.LastName));
                        operatorID = lstEquipmentOrderDetail[i].Operator.ID;
                        deviceTypeID = lstEquipmentOrderDetail[i].DeviceTypeID;
                        // Despite the variable name, this cell starts with the device type name.
                        // The selected options are then appended to it, each on its own line after
                        // a <br /> tag.
                        string DestinationCity = Convert.ToString(lstEquipmentOrderDetail[i].DeviceType.DeviceTypeName);

                        // Each optional option ID (chairpad, joystick, wheelchair size, hand
                        // controller) is used only when it is present and greater than 0. Only the
                        // first property name returned for that ID is appended.
                        if (lstEquipmentOrderDetail[i].ChairpadID != null && Convert.ToInt32(lstEquipmentOrderDetail[i].ChairpadID) > 0)
                        {
                            DevicePropertyOptionsEntity dsObj = new DevicePropertyOptionsEntity();
                            lstDevicePropertyOptionsDetail = dsObj.GetDevicePropertyOptionsDetail(Convert.ToInt32(lstEquipmentOrderDetail[i].ChairpadID)).ToList();

                            DestinationCity = DestinationCity + "<br />" + lstDevicePropertyOptionsDetail.FirstOrDefault().DevicePropertyName;
                        }
                        // For a joystick, every occurrence of "Hand" is stripped from the property
                        // name, so a value such as "Right Hand" is shown as "Right ".
                        if (lstEquipmentOrderDetail[i].JoystickID != null && Convert.ToInt32(lstEquipmentOrderDetail[i].JoystickID) > 0)
                        {
                            DevicePropertyOptionsEntity dsObj = new DevicePropertyOptionsEntity();
                            lstDevicePropertyOptionsDetail = dsObj.GetDevicePropertyOptionsDetail(Convert.ToInt32(lstEquipmentOrderDetail[i].JoystickID)).ToList();

                            DestinationCity = DestinationCity + "<br />" + lstDevicePropertyOptionsDetail.FirstOrDefault().DevicePropertyName.Replace("Hand", "");
                        }
                        if (lstEquipmentOrderDetail[i].WheelchairSizeID != null && Convert.ToInt32(lstEquipmentOrderDetail[i].WheelchairSizeID) > 0)
                        {
                            DevicePropertyOptionsEntity dsObj = new DevicePropertyOptionsEntity();
                            lstDevicePropertyOptionsDetail = dsObj.GetDevicePropertyOptionsDetail(Convert.ToInt32(lstEquipmentOrderDetail[i].WheelchairSizeID)).ToList();

                            DestinationCity = DestinationCity + "<br />" + lstDevicePropertyOptionsDetail.FirstOrDefault().DevicePropertyName;
                        }
                        // For a hand controller, "Hand Side" is stripped, so "Left Hand Side"
                        // becomes "Left ". The Replace is case-sensitive, so "hand side" would
                        // stay unchanged.
                        if (lstEquipmentOrderDetail[i].HandControllerID != null && Convert.ToInt32(lstEquipmentOrderDetail[i].HandControllerID) > 0)
                        {
                            DevicePropertyOptionsEntity dsObj = new DevicePropertyOptionsEntity();
                            lstDevicePropertyOptionsDetail = dsObj.GetDevicePropertyOptionsDetail(Convert.ToInt32(lstEquipmentOrderDetail[i].HandControllerID)).ToList();

                            DestinationCity = DestinationCity + "<br />" + lstDevicePropertyOptionsDetail.FirstOrDefault().DevicePropertyName.Replace("Hand Side", "");
                        }

                        // The Destination column always shows the order's location name, the same
                        // value for every row of the order.
                        string destination = Convert.ToString(equipmentOrder.Location.LocationName);

                        // A null PickupLocationID converts to 0 here. The lookup result is then
                        // null-checked, and a null result falls through to the "-" branch.
                        CustomerPickupLocation pickupLocationData = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(lstEquipmentOrderDetail[i].PickupLocationID));

                        StringBuilder sbPickupLocation = new StringBuilder();
                        if (pickupLocationData != null)
                        {
                            if (lstEquipmentOrderDetail[i].IsShippingAddress)
                            {
                                State objState = new StateEntity().GetStateByID(Convert.ToInt32(lstEquipmentOrderDetail[i].ShipStateID));

                                sbPickupLocation.Append(HttpUtility.HtmlEncode(pickupLocationData.CustomerPickupLocationName) + "<br/>");
                                sbPickupLocation.Append(HttpUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipAddress1) + ", ");

                                if (!string.IsNullOrEmpty(lstEquipmentOrderDetail[i].ShipAddress2))
                                    sbPickupLocation.Append(HttpUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipAddress2) + ", ");

                                sbPickupLocation.Append(HttpUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipCity) + ", ");
                                sbPickupLocation.Append(HttpUtility.HtmlEncode(objState.StateName) + ", ");
                                sbPickupLocation.Append(HttpUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipZip));

                                if (!string.IsNullOrEmpty(lstEquipmentOrderDetail[i].ShipDeliveryNotes))
                                    sbPickupLocation.Append(", " + HttpUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipDeliveryNotes));
                            }
                            else
                            {
                                // For non-shipped rows only the pickup location name is shown.
                                sbPickupLocation.Append(HttpUtility.HtmlEncode(pickupLocationData.CustomerPickupLocationName));
                            }
                        }
                        else
                        {
                            sbPickupLocation.Append("-");
                        }

                        // The accessory name is read from the AccessoryType navigation property
                        // only when AccessoryTypeID is above 0; otherwise the cell shows "-".
                        string AccessoriesType = string.Empty;
                        if (lstEquipmentOrderDetail[i].AccessoryTypeID != null && Convert.ToInt32(lstEquipmentOrderDetail[i].AccessoryTypeID) > 0)
                            AccessoriesType = lstEquipmentOrderDetail[i].AccessoryType.AccessoryTypeName;
                        else
                            AccessoriesType = "-";

                        // The format "MM-dd-yy hh:mm tt" gives three space-separated parts: the
                        // date, the 12-hour time and the AM/PM designator from the current
                        // culture. The cells below split the string on spaces to put the date and
                        // the time in separate columns.
                        string arrivalDate = (!string.IsNullOrEmpty(Convert.ToString(lstEquipmentOrderDetail[i].ArrivalDate)))
                                            ? lstEquipmentOrderDetail[i].ArrivalDate.ToString("MM-dd-yy hh:mm tt")
                                            : "";
                        string departureDate = (!string.IsNullOrEmpty(Convert.ToString(lstEquipmentOrderDetail[i].DepartureDate)))
                                            ? lstEquipmentOrderDetail[i].DepartureDate.ToString("MM-dd-yy hh:mm tt")
                                            : "";

                        // Each row has nine cells in the same order as the nine header cells built
                        // after the loop. Adding or moving a cell here needs the matching header
                        // change.
                        sbOrderInformation.Append("<tr style='font-size: 12px'>");
                        // ##content## is a per-cell placeholder, separate from the template's
                        // placeholders. The Date variant only adds white-space:nowrap so the value
                        // does not wrap.
                        string TreeceledBorder = "<td style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                        string TreeceledBorderDate = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                        sbOrderInformation.Append(TreeceledBorder.Replace("##content##", fullName));
                        sbOrderInformation.Append(TreeceledBorder.Replace("##content##", DestinationCity));
                        sbOrderInformation.Append(TreeceledBorder.Replace("##content##", AccessoriesType));
                        sbOrderInformation.Append(TreeceledBorder.Replace("##content##", destination));
                        sbOrderInformation.Append(TreeceledBorder.Replace("##content##", Convert.ToString(sbPickupLocation)));
                        // Part 0 of the split is the date portion alone.
                        sbOrderInformation.Append(TreeceledBorderDate.Replace("##content##", arrivalDate.Split(' ')[0]));
                        // Parts 1 and 2 are rejoined with a space, so the time cell reads like
                        // "hh:mm AM".
                        sbOrderInformation.Append(TreeceledBorderDate.Replace("##content##", arrivalDate.Split(' ')[1] + ' ' + arrivalDate.Split(' ')[2]));
                        // The departure cells use the same split as the arrival cells but with the
                        // plain cell style, so they may wrap.
                        sbOrderInformation.Append(TreeceledBorder.Replace("##content##", departureDate.Split(' ')[0]));
                        sbOrderInformation.Append(TreeceledBorder.Replace("##content##", departureDate.Split(' ')[1] + ' ' + departureDate.Split(' ')[2]));
                        sbOrderInformation.Append("</tr>");
                    }
                    #region Pdf and PaperWork -30 April
                    // A null IsCompanyOrder counts as false here, so the PDF is built only for
                    // orders not flagged as company orders that are flagged online-ordered.
                    if (!equipmentOrder.IsCompanyOrder.GetValueOrDefault())
                    {
                        if (equipmentOrder.IsOnlineOrdered.GetValueOrDefault())
                        {
                            DeviceType deviceType = new DeviceTypeEntity().GetDeviceTypeByID(deviceTypeID);
                            string TermsAndConditionText = string.Empty;
                            string RentalAgreementText = string.Empty;
                            string TraningVideoText = string.Empty;
                            // Device-specific terms and rental agreement text take precedence.
                            // Only when the device type's text is empty do receipt templates 16
                            // and 20 fill in.
                            if (!string.IsNullOrEmpty(deviceType.TermsAndConditionText))
                            {
                                TermsAndConditionText = Convert.ToString(deviceType.TermsAndConditionText);
                            }
                            else
                            {
                                TermsAndConditionText = new ReceiptTemplateEntity().GetReceiptTemplateByID(16).TemplateContent;
                            }


                            if (!string.IsNullOrEmpty(deviceType.RentalAgreementText))
                            {
                                RentalAgreementText = Convert.ToString(deviceType.RentalAgreementText);
                            }
                            else
                            {
                                RentalAgreementText = new ReceiptTemplateEntity().GetReceiptTemplateByID(20).TemplateContent;
                            }

                            // The operator and device type come from the last detail row, so an
                            // order with several rows gets one PDF based on that last row.
                            Operator operatorvalue = new OperatorEntity().GetOperatorByID(operatorID);

                            // The training video is the first mapping for this device type and
                            // location. With no mapping, TrainingVideoURL stays null.
                            var videourl = db.DeviceVideoMappings.Where(m => m.DeviceID == deviceTypeID && m.LocationID == equipmentOrder.Location.ID).FirstOrDefault();
                            VideoMaster objvideo = videourl != null ? db.VideoMasters.Where(m => m.VideoId == videourl.VideoID).FirstOrDefault() : null;

                            ServiceClass.VideoVersioningMapper.DeviceTrainingAndVideoResponse objDeviceTrainingAndVideoResponse = new ServiceClass.VideoVersioningMapper.DeviceTrainingAndVideoResponse();

                            objDeviceTrainingAndVideoResponse.TermsAndConditionText = TermsAndConditionText;
                            objDeviceTrainingAndVideoResponse.RentalAgreementText = RentalAgreementText;
                            // The URL is built as bucket URL / folder / video name, all joined
                            // with "/" and taken from configuration.
                            objDeviceTrainingAndVideoResponse.TrainingVideoURL = objvideo != null ? CommonLogic.GetConfigValue("AWSS3BucketURL") + "/" + CommonLogic.GetConfigValue("AWSS3DeviceTrainingVideoFolder") + "/" + objvideo.VideoName : null;

                            objDeviceTrainingAndVideoResponse.TraningVideoText = TraningVideoText;
                            // The payor and operator are treated as the same person when the
                            // operator is the default one or the last name contains "testopt". The
                            // same rule decides the attestation flag and whether the operator
                            // email is sent.
                            if (operatorvalue.IsDefault || operatorvalue.LastName.Contains("testopt"))
                            {
                                objDeviceTrainingAndVideoResponse.IsPayorOperatorSame = true;
                            }
                            else
                            {
                                objDeviceTrainingAndVideoResponse.IsPayorOperatorSame = false;
                            }
                            objDeviceTrainingAndVideoResponse.OperatorName = operatorvalue.FirstName + " " + operatorvalue.LastName;
                            objDeviceTrainingAndVideoResponse.RentalCompanyName = equipmentOrder.Location.CompanyName;
                            objDeviceTrainingAndVideoResponse.PayorName = equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName;

                            // The attachment is labelled "Payor", carries the customer's full name
                            // and the current time, and replaces the null attachment passed to the
                            // mail call.
                            attachment = PDFAttachment("Payor", equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName, equipmentOrder.ID, DateTime.Now, objDeviceTrainingAndVideoResponse);
                            // The terms and agreement go only into the PDF, so their placeholders
                            // in the email body are blanked.
                            sTemplate = sTemplate.Replace("##DeviceTermsAndCondition##", string.Empty);
                            sTemplate = sTemplate.Replace("##DeviceRentalAgreement##", string.Empty);
                        }
                    }

                    #endregion

                    sbOrderInformationWithOperator.Append("<style>@media (max-width:600px){font-size: 5px !important}</style>");
                    sbOrderInformationWithOperator.Append("<p>");
                    sbOrderInformationWithOperator.Append("<table border='0' cellspacing='0' cellpadding='0' style='border-collapse: collapse; border-spacing: 0; width: 100%'>");
                    sbOrderInformationWithOperator.Append("<tr>");
                    sbOrderInformationWithOperator.Append("<td valign='top' align='left' style='border-bottom: 1px solid #DDDDDD; border-right: 1px solid #DDDDDD;'>");
                    sbOrderInformationWithOperator.Append("<table cellspacing='0' cellpadding='0' border='0' style='border-collapse: collapse; border-spacing: 0;width:100%'>");
                    sbOrderInformationWithOperator.Append("<tr>");
                    sbOrderInformationWithOperator.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    // &#13; is a carriage-return character reference. In HTML it renders as
                    // whitespace between the two labels.
                    sbOrderInformationWithOperator.Append("Operator Name" + "&#13;" + "Occupant Name");
                    sbOrderInformationWithOperator.Append("</th>");
                    sbOrderInformationWithOperator.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    sbOrderInformationWithOperator.Append("Device Type");
                    sbOrderInformationWithOperator.Append("</th>");
                    sbOrderInformationWithOperator.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    sbOrderInformationWithOperator.Append("Accessory Type");
                    sbOrderInformationWithOperator.Append("</th>");
                    sbOrderInformationWithOperator.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    sbOrderInformationWithOperator.Append("Destination");
                    sbOrderInformationWithOperator.Append("</th>");
                    sbOrderInformationWithOperator.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 10%;' valign='top' align='center'>");
                    sbOrderInformationWithOperator.Append("Pick-up Location");
                    sbOrderInformationWithOperator.Append("</th>");
                    sbOrderInformationWithOperator.Append("<th style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    sbOrderInformationWithOperator.Append("Arrival Date");
                    sbOrderInformationWithOperator.Append("</th>");
                    sbOrderInformationWithOperator.Append("<th style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    sbOrderInformationWithOperator.Append("Arrival Time");
                    sbOrderInformationWithOperator.Append("</th>");
                    sbOrderInformationWithOperator.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    sbOrderInformationWithOperator.Append("Departure Date");
                    sbOrderInformationWithOperator.Append("</th>");
                    sbOrderInformationWithOperator.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    sbOrderInformationWithOperator.Append("Departure Time");
                    sbOrderInformationWithOperator.Append("</th>");
                    sbOrderInformationWithOperator.Append("</tr>");
                    // The data rows are kept apart until the header is complete and then spliced
                    // in at this token. This keeps the header code independent of the row count.
                    sbOrderInformationWithOperator.Append("##OrderItemsDetail##");
                    sbOrderInformationWithOperator.Append("</table>");
                    sbOrderInformationWithOperator.Append("</td>");
                    sbOrderInformationWithOperator.Append("</tr>");
                    sbOrderInformationWithOperator.Append("</table>");
                    sbOrderInformationWithOperator.Append("</p>");
                    sbOrderInformationWithOperator.Replace("##OrderItemsDetail##", Convert.ToString(sbOrderInformation));

                }

                // Runs whether or not details existed; with none, the placeholder is simply
                // removed.
                sTemplate = sTemplate.Replace("##OrderItemsDetailWithOperator##", Convert.ToString(sbOrderInformationWithOperator));

                #region Shipping Information

                // The shipping section is considered at all only if any ship address field is set,
                // or State1 or OtherBillState is non-null. Otherwise both shipping placeholders
                // are blanked.
                if (!string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress1) || !string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress2) || !string.IsNullOrEmpty(equipmentOrder.Customer.ShipCity)
                       || !string.IsNullOrEmpty(equipmentOrder.Customer.ShipZip) || equipmentOrder.Customer.State1 != null || equipmentOrder.Customer.OtherBillState != null)
                {
                    // Unlike the PDF check above, this comparison treats a null IsCompanyOrder as
                    // not false, so a null flag hides the shipping section.
                    if (equipmentOrder.IsCompanyOrder == false)
                    {
                        string shpAddress1 = string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress1) ? "" : HttpUtility.HtmlEncode(equipmentOrder.Customer.ShipAddress1) + "<br />";
                        string shpAddress2 = string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress2) ? "" : HttpUtility.HtmlEncode(equipmentOrder.Customer.ShipAddress2) + "<br />";
                        string shpCity = string.IsNullOrEmpty(equipmentOrder.Customer.ShipCity) ? "" : HttpUtility.HtmlEncode(equipmentOrder.Customer.ShipCity) + "<br />";
                        string shpZip = string.IsNullOrEmpty(equipmentOrder.Customer.ShipZip) ? "" : HttpUtility.HtmlEncode(equipmentOrder.Customer.ShipZip) + "<br />";
                        // Each present part ends with <br /> so it sits on its own line. Absent
                        // parts contribute nothing, leaving no blank lines.
                        string shpCountry = (equipmentOrder.Customer.OtherShipCountry == null) ? "" : HttpUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherShipCountry)) + "<br />";

                        // The linked state record's name wins. The free-text OtherShipState is
                        // used only when there is no linked state or its encoded name is empty.
                        string shpState = Convert.ToString(HttpUtility.HtmlEncode((equipmentOrder.Customer.State1 == null) ? "" : equipmentOrder.Customer.State1.StateName));
                        string shpOtherState = Convert.ToString(HttpUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherShipState)));
                        string currentState = string.Empty;
                        if (!string.IsNullOrEmpty(shpState))
                        {
                            currentState = shpState;
                        }
                        else if (!string.IsNullOrEmpty(shpOtherState))
                        {
                            currentState = shpOtherState;
                        }

                        StringBuilder sbShippingInformation = new StringBuilder();
                        sbShippingInformation.Append("<p>");
                        sbShippingInformation.Append(shpAddress1);
                        sbShippingInformation.Append(shpAddress2);
                        sbShippingInformation.Append(shpCity);
                        sbShippingInformation.Append(currentState);
                        // The zip follows the state on the same line, separated by a non-breaking
                        // space, e.g. "Ohio&nbsp;43004<br />". Without a state, the zip stands
                        // alone.
                        sbShippingInformation.Append(string.IsNullOrEmpty(currentState) ? shpZip : "&nbsp;" + shpZip);
                        sbShippingInformation.Append(shpCountry);
                        sbShippingInformation.Append("</p>");

                        // If every part was empty, the builder holds exactly "<p></p>", and the
                        // label and data placeholders are removed instead of showing an empty
                        // section.
                        if (String.IsNullOrEmpty(Convert.ToString(sbShippingInformation)) || (Convert.ToString(sbShippingInformation).ToLower() == "<p></p>"))
                        {
                            sTemplate = sTemplate.Replace("##ShippingInformationLabel##", "");
                            sTemplate = sTemplate.Replace("##ShippingInformationData##", "");
                        }
                        else
                        {
                            sTemplate = sTemplate.Replace("##ShippingInformationLabel##", "<p style='font-weight: bold;'>Shipping Information</p>");
                            sTemplate = sTemplate.Replace("##ShippingInformationData##", Convert.ToString(sbShippingInformation));
                        }
                    }
                    else
                    {
                        // Orders whose company flag is true or null never show shipping
                        // information.
                        sTemplate = sTemplate.Replace("##ShippingInformationLabel##", "");
                        sTemplate = sTemplate.Replace("##ShippingInformationData##", "");
                    }
                }
                else
                {
                    // No shipping data on the customer, so the section is removed.
                    sTemplate = sTemplate.Replace("##ShippingInformationLabel##", "");
                    sTemplate = sTemplate.Replace("##ShippingInformationData##", "");
                }

                #endregion



                #region Billing  Information

                // Billing state follows the same precedence as shipping: the linked State record's
                // name first, then the free-text OtherBillState.
                string state = Convert.ToString(HttpUtility.HtmlEncode((equipmentOrder.Customer.State == null) ? "" : equipmentOrder.Customer.State.StateName));
                string othState = Convert.ToString(HttpUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherBillState)));
                // The country already carries its trailing <br />, so it can be appended directly
                // after the zip.
                string otherBillCountry = (equipmentOrder.Customer.OtherBillCountry == null) ? "" : HttpUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherBillCountry)) + "<br />";
                string currentStateName = string.Empty;

                if (!string.IsNullOrEmpty(state))
                {
                    currentStateName = state;
                }
                else if (!string.IsNullOrEmpty(othState))
                {
                    currentStateName = othState;
                }

                string billingAddress1 = string.IsNullOrEmpty(equipmentOrder.Customer.BillAddress1) ? "" : HttpUtility.HtmlEncode(equipmentOrder.Customer.BillAddress1) + "<br />";
                string billingAddress2 = string.IsNullOrEmpty(equipmentOrder.Customer.BillAddress2) ? "" : HttpUtility.HtmlEncode(equipmentOrder.Customer.BillAddress2) + "<br />";
                string billingCity = string.IsNullOrEmpty(equipmentOrder.Customer.BillCity) ? "" : HttpUtility.HtmlEncode(equipmentOrder.Customer.BillCity) + "<br />";
                string billingState = currentStateName;
                // The zip is encoded but gets no line break yet; the branch below decides how it
                // joins the country.
                string billingZipCode = string.IsNullOrEmpty(equipmentOrder.Customer.BillZip) ? "" : HttpUtility.HtmlEncode(equipmentOrder.Customer.BillZip);
                string fullBillName = "Customer Name: " + HttpUtility.HtmlEncode(equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName) + "<br/>";
                // With a zip, the output is "zip<br />country<br />" (or just "zip<br />" without
                // a country). Without a zip, only the country line, possibly empty, is used.
                if (!string.IsNullOrEmpty(billingZipCode))
                {
                    billingZipCode = billingZipCode + "<br />" + otherBillCountry;
                }
                else
                {
                    billingZipCode = otherBillCountry;
                }
                // The address is encoded once for the mailto target and once for the visible text.
                // The leading <br /> separates it from the address above only when an email
                // exists.
                string billingEmailAddress = string.IsNullOrEmpty(equipmentOrder.Customer.EmailAddress) ? "" : "<br /><a href='mailto:" + HttpUtility.HtmlEncode(equipmentOrder.Customer.EmailAddress) + "'>" + HttpUtility.HtmlEncode(equipmentOrder.Customer.EmailAddress) + "</a>";
                sTemplate = sTemplate.Replace("##customername##", fullBillName);
                sTemplate = sTemplate.Replace("##billingaddress1##", billingAddress1);
                sTemplate = sTemplate.Replace("##billingaddress2##", billingAddress2);
                sTemplate = sTemplate.Replace("##billingcity##", billingCity);
                sTemplate = sTemplate.Replace("##billingstate##", billingState);
                sTemplate = sTemplate.Replace("##billingzipcode##", billingZipCode);
                sTemplate = sTemplate.Replace("##emailaddress##", billingEmailAddress);

                // The total is the sum of the cash and credit totals, converted to text with
                // Convert.ToString in the current culture, with no currency formatting.
                sTemplate = sTemplate.Replace("##Total##", Convert.ToString(equipmentOrder.CashTotal + equipmentOrder.CreditTotal));
                sTemplate = sTemplate.Replace("##emaillogo##", CommonLogic.GetConfigValue("EmailLogoPath"));
                // The complete rendered HTML, including the customer's name, address and email, is
                // written to the daily log file before sending.
                WriteLog("(GenericOrderInformationEmail) Template Layout HTML : " + sTemplate);

                WriteLog("(GenericOrderInformationEmail) Sending Mail To User.");
                // The sender address and display name come from configuration. The subject joins
                // two configured values with " – ".
                MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                // No customer email means no confirmation mail. The attestation steps below still
                // run.
                if (equipmentOrder.Customer.EmailAddress != null && equipmentOrder.Customer.EmailAddress != string.Empty)
                {
                    WriteLog("(GenericOrderInformationEmail) Sending Mail....");
                    MailAddress adminFromAddress = new MailAddress("orders.admin@mail.example", "Orders Admin");
                    MailAddress userToAddress = new MailAddress(equipmentOrder.Customer.EmailAddress, equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName);
                    // The attachment is null unless the PDF branch ran. Only a true result is
                    // logged; a false result is neither logged nor raised.
                    if (CommonLogic.SendMailWithAttachment(fromAddress, userToAddress, adminFromAddress, sTemplate,
                            CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – " + CommonLogic.GetConfigValue("LANVOLIOOrderSubject"), "Generic Order Confirmation Email",
                            attachment, equipmentOrder.ID, ""))
                    {
                        WriteLog("(GenericOrderInformationEmail) Mail Sending successfull to User.");
                    }
                }

                #region Electronic  Attestation sending mail

                // This looks up the operator from the last detail row, or ID 0 when there were no
                // rows. The result is used both for the attestation and for the operator email
                // decision below.
                Operator operatorObj = new OperatorEntity().GetOperatorByID(operatorID);
                // Create returns a new attestation object. It is populated and saved only when the
                // customer can be reached by email or cell number.
                DAL.ElectronicAttestation electronicAttestation = new ElectronicAttestationEntity().Create();
                if (!string.IsNullOrEmpty(equipmentOrder.Customer.EmailAddress) || !string.IsNullOrEmpty(equipmentOrder.Customer.CellNumber))
                {
                    // The attestation is tied to the first detail row in the bonus-first sorted
                    // order, while OperatorID comes from the last row.
                    electronicAttestation.SubOrderID = lstEquipmentOrderDetail[0].ID;
                    electronicAttestation.RequestPortal = 1;
                    electronicAttestation.OrderID = equipmentOrder.ID;
                    electronicAttestation.PayorId = Convert.ToInt64(equipmentOrder.CustomerID);
                    electronicAttestation.PayorSignDate = DateTime.Now;
                    electronicAttestation.PayorStatus = true;

                    // The Guid constructor yields the all-zero value, which is immediately
                    // replaced by a fresh random Guid.
                    Guid guidPayor = new Guid();
                    guidPayor = Guid.NewGuid();
                    var payorguid = guidPayor.ToString();

                    electronicAttestation.OperatorID = operatorObj.ID;
                    electronicAttestation.OperatorStatus = false;
                    // The operator token is the new Guid text followed by the literal "Operator".
                    // The payor side is recorded as already signed now, while OperatorStatus
                    // starts as false.
                    electronicAttestation.OperatorToken = payorguid + "Operator";
                    // The ?: merely restates the boolean. This is the same default-or-"testopt"
                    // rule used for the PDF.
                    electronicAttestation.IsPayorOperatorSame = operatorObj.IsDefault || operatorObj.LastName.Contains("testopt") ? true : false;
                    new ElectronicAttestationEntity().Save(electronicAttestation);
                }
                // The operator email goes out only for non-company, online-ordered orders whose
                // operator is a separate person under the rule above. It passes the attestation's
                // EAID so the operator's message refers to that record.
                if (!equipmentOrder.IsCompanyOrder.GetValueOrDefault())
                {
                    if (equipmentOrder.IsOnlineOrdered.GetValueOrDefault())
                    {
                        if (!operatorObj.IsDefault && !operatorObj.LastName.Contains("testopt"))
                        {
                            SendEmailtoOperator(operatorObj.ID, equipmentOrder.ID, electronicAttestation.EAID);

                        }
                    }
                }
                // This info entry is written whenever execution reaches this point, whether or not
                // an attestation was saved or an operator email sent.
                Logger.Info("Attestation sent to OrderId ::" + equipmentOrder.ID.ToString());
                #endregion

                #endregion

            }
            catch (Exception ex)
            {
                // The full exception goes to Logger. Only the messages of the exception and of its
                // direct inner exception go to the daily text file.
                Logger.Error("Error at OrderId ::" + equipmentOrder.ID.ToString(), ex);
                WriteLog("(GenericOrderInformationEmail) Error Occured While Sending Order Information Email : " + ex.Message);

                if (ex.InnerException != null)
                    WriteLog("(GenericOrderInformationEmail) Error Inner Exception Occured While Sending Order Information Email : " + ex.InnerException.Message);
                // The new exception carries only a generic message and no inner exception. Callers
                // therefore see no detail, and the logs above are the only record of the cause.
                throw new Exception("There was an error in mail sending");
            }
        }

        #endregion
    }

    #endregion
}
