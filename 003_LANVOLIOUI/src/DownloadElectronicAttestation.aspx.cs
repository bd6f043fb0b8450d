/*
 * Reads customer and operator values from the query string into page fields when the request has
 * both id and isForCustomer values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LANVOLIO.UI.Helper;
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System.Net.Mail;
using Microsoft.Reporting.WebForms;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;

namespace LANVOLIO.UI
{
    public partial class DownloadElectronicAttestation : System.Web.UI.Page
    {
        private long customerId;
        private bool isOperator;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Although the check tests id and isForCustomer, the values are read from customerId
            // and isOperator.
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")) && !string.IsNullOrEmpty(CommonLogic.QueryString("isForCustomer")))
            {
                customerId = Convert.ToInt32(CommonLogic.QueryString("customerId"));
                isOperator = Convert.ToBoolean(CommonLogic.QueryString("isOperator"));
            }
           
        }
       
    }
}
