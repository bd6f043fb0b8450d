/*
 * Serves a page that lists a customer's or operator's electronic attestations and can also render
 * them as PDFs, taking the person, their role and the mode from query-string values. Page_Load
 * builds one of two PDFs when asked: a table of all attestations, or one attestation document with
 * training-video, rental-agreement and terms text. After that, on a first load it seeds the sort
 * state in ViewState and binds the repeater. BindData, btnExport_Click and
 * rptOperatorAndPayor_ItemCommand each fetch the list again and pass it through ModifyList, which
 * builds the displayed order number. ItemCommand reads and flips the ViewState sort column and
 * direction.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Dynamic;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Util;
using System.IO;
using System.Data.SqlClient;
using System.Xml.Serialization;
using LANVOLIO.BAL.ServiceClass;
using static LANVOLIO.BAL.ServiceClass.VideoVersioningMapper;
using Newtonsoft.Json;
using System.Data.Entity;
using System.Security.Policy;
using System.Runtime.CompilerServices;
using Microsoft.Reporting.WebForms;

namespace LANVOLIO.UI
{
    public partial class ElectronicAttestationOnFile : System.Web.UI.Page
    {

        #region Events

        /// <summary>
        /// Page OnLoad Event
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The display name is built from the query string and reused later as the PDF
            // headings, after single quotes are removed and the text is HTML-encoded.
            userName.Text = Convert.ToString(Request.QueryString["firstName"]) + " " + Convert.ToString(Request.QueryString["lastName"]);
            // Convert.ToInt32 returns 0 for a missing customerId, and Convert.ToBoolean returns
            // false for a missing isOperator, so a bare URL is treated as a payor with ID 0.
            long customerID = Convert.ToInt32(Request.QueryString["customerId"]);
            bool isOperator = Convert.ToBoolean(Request.QueryString["isOperator"]);
            // An operatorId that is empty or the literal text "undefined" becomes 0. Any other
            // value must parse as an Int32 or the conversion throws.
            long operatorID = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["operatorId"])) && (Convert.ToString(Request.QueryString["operatorId"]) != "undefined") ? Convert.ToInt32(Request.QueryString["operatorId"]) : 0;
            string genratePdfValue = Convert.ToString(Request.QueryString["generatePdf"]);
            string genrateAttestationPdf = Convert.ToString(Request.QueryString["generateAttestationPdf"]);
            string orderId = Convert.ToString(Request.QueryString["orderId"]);

            // Both PDF branches check only the query string, not IsPostBack, so they run on
            // postbacks too when the URL carries the flags.
            if (genratePdfValue == "yes")
            {
                List<ElectronicAttestationMapper> lstElectronicAttestaionMapper = new List<ElectronicAttestationMapper>();
                // Operators are looked up by operator ID and payors by customer ID. The current
                // search-box text narrows the result, so the PDF matches what the search would
                // show.
                lstElectronicAttestaionMapper = new ElectronicAttestationEntity().GetAttestaionOfUser(isOperator ? operatorID : customerID, isOperator, this.searchAttestation.Value.Trim());
                // Order numbers must be formatted before the table is built, because the table's
                // second column reads FormatedOrderID.
                lstElectronicAttestaionMapper = ModifyList(lstElectronicAttestaionMapper);

                //add attestioanof user details to the table
                string tableString = CommonLogic.GetMyTable<ElectronicAttestationMapper>(lstElectronicAttestaionMapper, x => isOperator ? x.OperatorSignDate : x.PayorSignDate, x => x.FormatedOrderID, x => x.LocationName, x => x.DeviceTypeName, x => x.ArrivalDate, x => x.DepartureDate);
                // The heading holds the server's current time and the encoded user name. The
                // embedded CSS avoids splitting table rows across PDF pages.
                string htmlText = "<style>table{border-collapse: collapse;page-break-inside: avoid;}table, th, td {border: 1px solid black;font-size: 20px;page-break-inside: avoid;}.equip{padding: 8px 20px 8px 0px;display: inline;}</style>" + "Generated Date/Time : " + Convert.ToString(DateTime.Now) + "<br /><b style='font-size:25px;'>Electronic Attestation(s) for : " + HttpUtility.HtmlEncode(this.userName.Text.Replace("'", "")) + "</b><br /><br />";

                // A header row is put in front of the generated rows. Its table-header-group
                // display lets the PDF renderer repeat the header on each page, and its six
                // columns follow the six selectors passed to GetMyTable above.
                tableString = "<thead style='display:table-header-group'><tr><td class='equip' align='left' width='19%' valign='top'>Date/Time of Attestation</td>" +
       "<td class='equip' align='left' width='13%' valign='top'>Order No</td>" +
       "<td class='equip' align='left' width='20%' valign='top'>Destination</td>" +
       "<td class='equip' align='left' width='15%' valign='top'>Device Type</td>" +
       "<td class='equip' align='left' valign='top' width='18%'>Arrival Date/Time</td>" +
       "<td class='equip' align='left' width='18%' valign='top'>Departure Date/Time</td></tr></thead>" + tableString;

                string strHtml = htmlText + "<center><table>" + tableString + "</table></center>";
                HiQPdfEntity hiQPdfEntity = new HiQPdfEntity();
                hiQPdfEntity.GeneratePDF(strHtml, "ElectronicAttestationList");
            }

            if (genrateAttestationPdf == "yes")
            {
                long tokanNumber = 0;
                long documentNumber = 0;
                // A combined id splits into document and token numbers: "1234-7" gives document
                // 1234 and token 7. A plain id such as "1234" gives document 1234 with token 0.
                if (orderId.Contains('-'))
                {
                    tokanNumber = Convert.ToInt64(orderId.Split('-')[1]);
                    documentNumber = Convert.ToInt64(orderId.Split('-')[0]);

                }
                else
                {
                    documentNumber = Convert.ToInt32(orderId);
                }
                AttestationDataByOperatorTokan attestationDataByOperatorTokan = new ElectronicAttestationEntity().GetElectronicAttestationByOrderId(documentNumber, tokanNumber);

                if (attestationDataByOperatorTokan != null)
                {
                    // Template text is chosen by the attestation's device type, order date and
                    // location, which gives the training video, rental agreement and terms for
                    // that order.
                    DeviceTrainingAndVideoResponse deviceTrainingAndVideoResponse = new DocumentVersioningEntity().GetTemplateDataByOrderId(attestationDataByOperatorTokan.DeviceTypeID, Convert.ToDateTime(attestationDataByOperatorTokan.OrderDate), "", Convert.ToInt64(attestationDataByOperatorTokan.LocationID));

                    string htmlText = "<div style='margin-top:20px;margin-bottom:20px'>";
                    htmlText += "Attestation completed by: " + HttpUtility.HtmlEncode(userName.Text.Replace("'", string.Empty)) + "</br>";
                    // The sign date matches the viewer's role. The operator date goes through
                    // Convert.ToDateTime, while the payor date is formatted as stored.
                    htmlText = htmlText + "Date/Time of Attestation: " + (isOperator ? Convert.ToDateTime(attestationDataByOperatorTokan.OperatorSignDate) : attestationDataByOperatorTokan.PayorSignDate).ToString() + "<br />";
                    htmlText += "<br />";

                    // Only a non-empty URL is parsed as a Uri, and its last path segment becomes
                    // the link text. A path of /videos/intro.mp4 is shown as "intro.mp4".
                    if ((deviceTrainingAndVideoResponse.TrainingVideoURL != null) && (deviceTrainingAndVideoResponse.TrainingVideoURL != ""))
                    {
                        Uri uri = new Uri(deviceTrainingAndVideoResponse.TrainingVideoURL);
                        string filename = System.IO.Path.GetFileName(uri.LocalPath);
                        htmlText = htmlText + "<div style='margin-left:15px;margin-right:10px;font-size:25px!important;'><b>Training Video URL: </b><a href='" + deviceTrainingAndVideoResponse.TrainingVideoURL + "' target='_blank'>" + filename + "</a></div><br/>";
                    }
                    else
                    {
                        htmlText += "<div style='margin-left:15px;margin-right:10px;font-size:25px!important;'><b>Training Video URL: </b>There is no Traning Video to Display</div><br/>";
                    }


                    CustomerEntity objCustomerEntity = new CustomerEntity();
                    LocationEntity objLocationEntity = new LocationEntity();
                    objLocationEntity.GetByLocationID(Convert.ToInt32(attestationDataByOperatorTokan.LocationID));
                    // Customer and operator are looked up whichever role is viewing, because both
                    // names can be placed into the terms text below.
                    Customer objCustomer = objCustomerEntity.GetCustomerByID(customerID != 0 ? customerID : 0);
                    Operator objOperator = new OperatorEntity().GetOperatorByID(operatorID != 0 ? operatorID : 0);

                    var termsAndCondition = "";
                    string customerName = objCustomer != null ? (objCustomer.FirstName + " " + objCustomer.LastName) : null;
                    string operatorName = objOperator != null ? (objOperator.FirstName + " " + objOperator.LastName) : null;

                    // For payors with stored checkbox flags, the flags decide the terms variant.
                    // The checks are substring tests run in order: "12" picks Payor plus Operator,
                    // "13" picks Payor because "1" is tested before "3", and "3" alone picks
                    // PayorCompany.
                    if (!string.IsNullOrEmpty(attestationDataByOperatorTokan.TermsAndConditionCheckBox) && !isOperator)
                    {
                        if (attestationDataByOperatorTokan.TermsAndConditionCheckBox.Contains("1") && attestationDataByOperatorTokan.TermsAndConditionCheckBox.Contains("2"))
                        {
                            termsAndCondition = Convert.ToString(TermsAndConditionCheckBox.Payor) + " " + Convert.ToString(TermsAndConditionCheckBox.Operator);
                        }
                        else if (attestationDataByOperatorTokan.TermsAndConditionCheckBox.Contains("1"))
                        {
                            termsAndCondition = Convert.ToString(TermsAndConditionCheckBox.Payor);
                        }
                        else if (attestationDataByOperatorTokan.TermsAndConditionCheckBox.Contains("2"))
                        {
                            termsAndCondition = Convert.ToString(TermsAndConditionCheckBox.Operator);
                        }
                        else if (attestationDataByOperatorTokan.TermsAndConditionCheckBox.Contains("3"))
                        {
                            termsAndCondition = Convert.ToString(TermsAndConditionCheckBox.PayorCompany);
                        }
                    }
                    else if (attestationDataByOperatorTokan.IsPayorOperatorSame)
                    {
                        termsAndCondition = Convert.ToString(TermsAndConditionCheckBox.Operator);
                    }
                    else if (isOperator)
                    {
                        termsAndCondition = Convert.ToString(TermsAndConditionCheckBox.PayorCompany);
                    }
                    else if (!isOperator)
                    {
                        termsAndCondition = Convert.ToString(TermsAndConditionCheckBox.Payor);
                    }

                    // The stored agreement and terms templates are filled with the rental company
                    // and the chosen terms variant and names before they go into the HTML.
                    deviceTrainingAndVideoResponse.RentalAgreementText = CommonLogic.ReplaceRentalAgreement(deviceTrainingAndVideoResponse.RentalAgreementText, attestationDataByOperatorTokan.RentalCompanyName);

                    deviceTrainingAndVideoResponse.TermsAndConditionText = CommonLogic.ReplaceTermsAndCondition(deviceTrainingAndVideoResponse.TermsAndConditionText, termsAndCondition, customerName, operatorName, attestationDataByOperatorTokan.RentalCompanyName);
                    htmlText = htmlText + "<div style='margin-left:15px;margin-right:10px;font-size:25px!important;'>" + deviceTrainingAndVideoResponse.TraningVideoText + "</div></br>";
                    htmlText = htmlText + "<div style='margin-left:15px;margin-right:10px;font-size:30px!important;'>" + deviceTrainingAndVideoResponse.RentalAgreementText + "</div></br>";
                    htmlText = htmlText + "<div style='margin-left:15px;margin-right:10px;font-size:30px!important;'>" + deviceTrainingAndVideoResponse.TermsAndConditionText + "</div></div>";
                    // Point sizes written in whole points are turned into pixels, so "12.0pt"
                    // becomes "12px".
                    htmlText = htmlText.Replace(".0pt", "px");
                    // This style is added after the replacement, so its 10.0pt sizes stay in
                    // points and override the sizes of the pasted MsoNormal and span text.
                    htmlText = htmlText + "<style>.MsoNormal{font-size:10.0pt !important;} span{font-size: 10.0pt !important;}</style>";
                    HiQPdfEntity hiQPdfEntity = new HiQPdfEntity();
                    hiQPdfEntity.GeneratePDF(htmlText, "ElectronicAttestation");
                }
                else
                {
                    // When no attestation matches the document and token numbers, a PDF holding
                    // only an error message is produced instead.
                    HiQPdfEntity hiQPdfEntity = new HiQPdfEntity();
                    hiQPdfEntity.GeneratePDF("Something went wrong", "ElectronicAttestation");

                }
            }
            // The starting sort is newest first on the role's sign-date field. ItemCommand depends
            // on these two ViewState keys being set here.
            if (!Page.IsPostBack)
            {
                ElectronicAttestationEntity electronicAttestationEntity = new ElectronicAttestationEntity();
                List<ElectronicAttestationMapper> lstElectronicAttestaionMapper = new List<ElectronicAttestationMapper>();
                ViewState["Column"] = isOperator ? "OperatorSignDate" : "PayorSignDate";
                ViewState["Sortorder"] = "DESC";
                BindData();
            }

        }

        /// <summary>
        /// Search re-binds using the current search-box text, and leaves the stored sort column and
        /// direction as they are.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Each call rebuilds the list from the query-string identity and the search text, formats
        /// order numbers and binds the repeater unsorted. The catch rethrows the exception
        /// unchanged.
        /// </summary>
        protected void BindData()
        {
            try
            {
                long customerID = Convert.ToInt32(Request.QueryString["customerId"]);
                bool isOperator = Convert.ToBoolean(Request.QueryString["isOperator"]);
                long operatorID = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["operatorId"])) && (Convert.ToString(Request.QueryString["operatorId"]) != "undefined") ? Convert.ToInt32(Request.QueryString["operatorId"]) : 0;
                List<ElectronicAttestationMapper> lstElectronicAttestaionMapper = new List<ElectronicAttestationMapper>();
                lstElectronicAttestaionMapper = new ElectronicAttestationEntity().GetAttestaionOfUser(isOperator ? operatorID : customerID, isOperator, this.searchAttestation.Value.Trim());
                lstElectronicAttestaionMapper = ModifyList(lstElectronicAttestaionMapper);
                rptOperatorAndPayor.DataSource = lstElectronicAttestaionMapper;
                rptOperatorAndPayor.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The list is changed in place and also returned. Each row's FormatedOrderID is built from
        /// the prefix for its OrderPrefixID plus its ID, and extension suffixes are then added.
        /// </summary>
        public List<ElectronicAttestationMapper> ModifyList(List<ElectronicAttestationMapper> lstElectronicAttestaionMapper)
        {
            // All prefixes are loaded once and matched in memory for every row.
            List<OrderPrefix> ordrPrefixNumLst = new OrderPrefixEntity().GetAllOrderPrefix();
            foreach (var electronicAttestationMapper in lstElectronicAttestaionMapper)
            {
                string strPrefixSuffixE;
                // Online orders get a space between prefix and number: prefix "AB" with ID 42
                // gives "AB 42".
                if (electronicAttestationMapper.IsOnlineOrder is true && Convert.ToBoolean(electronicAttestationMapper.IsOnlineOrder))
                {
                    var strPrefix = ordrPrefixNumLst.Where(x => x.ID == electronicAttestationMapper.OrderPrefixID).FirstOrDefault().Prefix;
                    electronicAttestationMapper.FormatedOrderID = strPrefix + " " + Convert.ToString(electronicAttestationMapper.ID);
                }
                else if (electronicAttestationMapper.IsOnlineOrder is true != true)
                {
                    var strPrefix = ordrPrefixNumLst.Where(x => x.ID == electronicAttestationMapper.OrderPrefixID).FirstOrDefault().Prefix;
                    electronicAttestationMapper.FormatedOrderID = strPrefix + Convert.ToString(electronicAttestationMapper.ID);
                }
                // The extension marker is the prefix whose PrefixType matches the E member of
                // OrderPrefixSuffix.
                strPrefixSuffixE = ordrPrefixNumLst.Where(x => x.PrefixType == Convert.ToString(OrderPrefixSuffix.E)).FirstOrDefault().Prefix;
                // A primary order gets the marker only when another row in this same list points
                // to it through PrimaryOrderID. An extension left out by the search therefore
                // leaves its primary unmarked.
                if (lstElectronicAttestaionMapper.Where(x => x.PrimaryOrderID == electronicAttestationMapper.ID).ToList().Count > 0 && electronicAttestationMapper.IsPrimaryOrder is true)
                {
                    electronicAttestationMapper.FormatedOrderID = electronicAttestationMapper.FormatedOrderID + strPrefixSuffixE;
                }
                else if (electronicAttestationMapper.IsPrimaryOrder == false)
                {
                    // Non-primary rows get the marker followed by their extension number, as in
                    // "AB42" + marker + "2". Rows with an ExtensionNumber of 0 are left as they
                    // are, and rows whose IsPrimaryOrder is null match neither branch.
                    if (electronicAttestationMapper.ExtensionNumber > 0)
                    {
                        electronicAttestationMapper.FormatedOrderID = electronicAttestationMapper.FormatedOrderID + strPrefixSuffixE + Convert.ToString(electronicAttestationMapper.ExtensionNumber);
                    }
                }

                // As a last fallback, an empty formatted number is replaced by the bare ID.
                electronicAttestationMapper.FormatedOrderID = !string.IsNullOrEmpty(electronicAttestationMapper.FormatedOrderID) ? electronicAttestationMapper.FormatedOrderID : Convert.ToString(electronicAttestationMapper.ID);

            }

            return lstElectronicAttestaionMapper;
        }


        /// <summary>
        /// Export builds only the table rows, with no header or heading. It uses the raw ID rather
        /// than the formatted order number and names the output "test".
        /// </summary>
        protected void btnExport_Click(object sender, EventArgs e)
        {
            long customerID = Convert.ToInt32(Request.QueryString["customerId"]);
            bool isOperator = Convert.ToBoolean(Request.QueryString["isOperator"]);
            long operatorID = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["operatorId"])) && (Convert.ToString(Request.QueryString["operatorId"]) != "undefined") ? Convert.ToInt32(Request.QueryString["operatorId"]) : 0;
            List<ElectronicAttestationMapper> lstElectronicAttestaionMapper = new List<ElectronicAttestationMapper>();
            lstElectronicAttestaionMapper = new ElectronicAttestationEntity().GetAttestaionOfUser(isOperator ? operatorID : customerID, isOperator, this.searchAttestation.Value.Trim());
            lstElectronicAttestaionMapper = ModifyList(lstElectronicAttestaionMapper);

            //add attestioanof user details to the table
            string tableString = CommonLogic.GetMyTable<ElectronicAttestationMapper>(lstElectronicAttestaionMapper, x => isOperator ? x.OperatorSignDate : x.PayorSignDate, x => x.ID, x => x.LocationName, x => x.DeviceTypeName, x => x.ArrivalDate, x => x.DepartureDate);


            HiQPdfEntity hiQPdfEntity = new HiQPdfEntity();
            hiQPdfEntity.GeneratePDF(tableString, "test");
        }

        /// <summary>
        /// Every command reloads and re-formats the list from the data source before sorting it.
        /// The order therefore comes only from the ViewState column and direction, not from the
        /// order currently bound.
        /// </summary>
        protected void rptOperatorAndPayor_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            string command = Convert.ToString(e.CommandArgument);
            long customerID = Convert.ToInt32(Request.QueryString["customerId"]);
            bool isOperator = Convert.ToBoolean(Request.QueryString["isOperator"]);
            long operatorID = !string.IsNullOrEmpty(Convert.ToString(Request.QueryString["operatorId"])) && (Convert.ToString(Request.QueryString["operatorId"]) != "undefined") ? Convert.ToInt32(Request.QueryString["operatorId"]) : 0;
            List<ElectronicAttestationMapper> lstElectronicAttestaionMapper = new List<ElectronicAttestationMapper>();
            lstElectronicAttestaionMapper = new ElectronicAttestationEntity().GetAttestaionOfUser(isOperator ? operatorID : customerID, isOperator, this.searchAttestation.Value.Trim());
            lstElectronicAttestaionMapper = ModifyList(lstElectronicAttestaionMapper);
            // Clicking the current sort column flips its direction. Clicking a different column
            // switches to it in ascending order.
            if (e.CommandName == ViewState["Column"].ToString())
            {
                if (ViewState["Sortorder"].ToString() == "ASC")
                {
                    ViewState["Sortorder"] = "DESC";
                }
                else
                {
                    ViewState["Sortorder"] = "ASC";
                }
            }
            else
            {
                ViewState["Column"] = e.CommandName;
                ViewState["Sortorder"] = "ASC";
            }
            if (!string.IsNullOrEmpty(Convert.ToString(ViewState["Column"])) && !string.IsNullOrEmpty(Convert.ToString(ViewState["Sortorder"])))
            {
                // "SignDate" maps to the role's date field. Page_Load stores the field name
                // itself, so the first SignDate click counts as a new column and sorts ascending,
                // and later clicks toggle.
                if (Convert.ToString(ViewState["Column"]) == "SignDate")
                {
                    if (isOperator)
                    {
                        lstElectronicAttestaionMapper = lstElectronicAttestaionMapper.OrderBy("OperatorSignDate " + ViewState["Sortorder"]).ToList();
                        rptOperatorAndPayor.DataSource = lstElectronicAttestaionMapper;
                        rptOperatorAndPayor.DataBind();
                    }
                    else
                    {
                        lstElectronicAttestaionMapper = lstElectronicAttestaionMapper.OrderBy("PayorSignDate " + ViewState["Sortorder"]).ToList();
                        rptOperatorAndPayor.DataSource = lstElectronicAttestaionMapper;
                        rptOperatorAndPayor.DataBind();
                    }
                }
                else
                {
                    // Any other command name is passed to the dynamic LINQ OrderBy as a property
                    // name of ElectronicAttestationMapper. A name that is not a property causes an
                    // error when the sort is parsed.
                    lstElectronicAttestaionMapper = lstElectronicAttestaionMapper.OrderBy(ViewState["Column"] + " " + ViewState["Sortorder"]).ToList();
                    rptOperatorAndPayor.DataSource = lstElectronicAttestaionMapper;
                    rptOperatorAndPayor.DataBind();
                }
            }
        }
        /// <summary>
        /// Only item and alternating rows are handled, so header and footer templates are skipped.
        /// In each data row the sign-date control for the viewer's role is made visible.
        /// </summary>
        protected void rptOperatorAndPayor_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            bool isOperator = Convert.ToBoolean(Request.QueryString["isOperator"]);
            if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
            {
                if (isOperator)
                {
                    e.Item.FindControl("OperatorSignDate").Visible = true;
                }
                else
                {
                    e.Item.FindControl("PayorSignDate").Visible = true;
                }
            }
        }

        /// <summary>
        /// Returns the text between the first strStart and the next strEnd after it: "a[b]c" with
        /// "[" and "]" gives "b". If either marker is absent it returns an empty string.
        /// </summary>
        public static string GetBetween(string strSource, string strStart, string strEnd)
        {

            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int Start = strSource.IndexOf(strStart, 0) + strStart.Length;
                int End = strSource.IndexOf(strEnd, Start);
                return strSource.Substring(Start, End - Start);
            }

            return "";
        }

        #endregion
    }

}
