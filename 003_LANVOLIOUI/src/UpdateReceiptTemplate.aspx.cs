/*
 * Code-behind for editing one receipt template, chosen by the "id" query string. The first GET
 * loads the template's name into the text box and its content into htmlTemplateValue. Submit reads
 * raw HTML from the "taHTMLTemplate" form field, saves it through ReceiptTemplateEntity, and
 * returns to the list with status=s.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Web;


namespace LANVOLIO.UI
{
    public partial class UpdateReceiptTemplate : System.Web.UI.Page
    {
        #region Properties
        /// <summary>
        /// Not kept across requests; Page_Load re-reads it from the query string on every request,
        /// postbacks included, and SaveData relies on this.
        /// </summary>
        int templateId;

        protected string htmlTemplateValue
        {
            get;
            set;
        }


        #endregion

        #region Events

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            divMsg.Visible = false;

            if (Authentication.HasLoggedUserAsSiteUser() || Authentication.HasLoggedUserAsDriver() || Authentication.HasLoggedUserAsSiteAdmin())
            {
                // Site users, drivers and site admins are sent away; this Redirect overload ends
                // the response, so the rest runs only for other roles.
                Response.Redirect("NoAccess.aspx");
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("id")))
            {
                // A non-numeric id makes Convert.ToInt32 throw; a missing id leaves templateId at
                // 0, so nothing is bound.
                templateId = Convert.ToInt32(CommonLogic.QueryString("id"));
            }
            if (!Page.IsPostBack)
            {
                if (templateId > 0)
                {
                    BindData();
                }
                //Page title when page loaded at first time
                Page.Title = "Receipt Template";
            }
        }

        #endregion

        #region Control Events

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Saves only when every validator on the page passes.
            if (Page.IsValid)
            {
                SaveData();
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("DefaultReceiptTemplate.aspx", false);
        }

        #endregion
        #endregion

        #region Methods

        private void BindData()
        {
            ReceiptTemplateEntity objReceiptTemplateEntity = new ReceiptTemplateEntity();

            ReceiptTemplate objReceiptTemplate = objReceiptTemplateEntity.GetReceiptTemplateByID(templateId);

            if (objReceiptTemplate != null)
            {
                txtTemplateName.Text = objReceiptTemplate.TemplateName;
                htmlTemplateValue = objReceiptTemplate.TemplateContent;
            }

        }

        private void SaveData()
        {

            string html = Convert.ToString(Request.Form["taHTMLTemplate"]);

            // The content comes from a plain form field rather than a server control, so it is
            // checked here by hand.
            if (string.IsNullOrEmpty(html))
            {
                CommonHelper.ShowMessage(MessageType.Error, "Template content is required!", divMsg, lblMsg);
                return;
            }

            ReceiptTemplateEntity objReceiptTemplateEntity = new ReceiptTemplateEntity();

            ReceiptTemplate objReceiptTemplate = objReceiptTemplateEntity.GetReceiptTemplateByID(templateId);

            objReceiptTemplate.TemplateName = txtTemplateName.Text.Trim();
            objReceiptTemplate.TemplateContent = html;

            objReceiptTemplateEntity.Save(objReceiptTemplate);

            // Only templates 16 and 20 also get a versioning entry with the new HTML and the
            // logged-in user's ID.
            if(templateId==16|| templateId == 20)
            {
                DocumentVersioningEntity objDocumentVersioning = new DocumentVersioningEntity();
                objDocumentVersioning.AddUpdateVersioningData(templateId, html, Authentication.GetLoggedUserID(),true);
            }

            Response.Redirect("DefaultReceiptTemplate.aspx?status=s", false);
        }

        #endregion
    }
}
