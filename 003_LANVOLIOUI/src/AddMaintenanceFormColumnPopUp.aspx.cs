/*
 * Lets a user add, rename, delete and reorder a maintenance form's custom columns (Type 2) in a
 * popup. The working column list lives only in session state; no handler here writes to a
 * database. Every handler picks the same session key from IsDefaultTemplate, dtID,
 * FirstMaintenanceFormId, parentLocationId, deviceTypeId and MFId, edits that list, stores it back
 * sorted by Sequence, and calls reRenderTable to rebuild the sortable HTML. Hidden fields carry
 * the edited column's id and old name, the dragged order and a JSON form-data payload between
 * browser and server, and client functions are triggered through registered startup scripts.
 */
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddMaintenanceFormColumnPopUp : System.Web.UI.Page
    {
        /// <summary>
        /// Filled from the formId query value on every request and left at 0 when it is absent;
        /// Convert.ToInt32 throws FormatException if the value is not numeric.
        /// </summary>
        private Int64 formId = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden at the start of each request, so any message shown on the previous postback
            // does not persist.
            divMsg.Visible = false;
            // Response.Redirect(string) ends the response by default, so site users never reach
            // the handlers below.
            if (Authentication.HasLoggedUserAsSiteUser())
                Response.Redirect("NoAccess.aspx");

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("formId")))
            {
                formId = Convert.ToInt32(CommonLogic.QueryString("formId"));
            }

            if (!Page.IsPostBack)
            {
                lblHeader.Text = "Add/Remove Column";
                Page.Title = "Add/Remove Column";
                string _strURL = string.Empty;
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                    _strURL = System.Web.HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));

                // Only the first GET renders the list here; on postbacks each button handler calls
                // reRenderTable itself after changing the session list.
                reRenderTable();
            }
        }


        /// <summary>
        /// Reads the current column list from session and writes a jQuery UI sortable list of its
        /// Type 2 columns into columnList, each with edit and delete buttons.
        /// </summary>
        protected void reRenderTable()
        {
            // Convert.ToInt32 turns a missing session entry into 0, so an absent flag takes the
            // non-default-template branch.
            int isDefaultTemplate = Convert.ToInt32(Session["IsDefaultTemplate"]);
            List<MaintenanceFormColumn> columnsList = new List<MaintenanceFormColumn>();
            // Key choice, used identically by every handler: flag 1 with FirstMaintenanceFormId 3
            // and dtID 7 gives "lstMaintenanceFormColumn_3_7"; flag 0 with parentLocationId 4 and
            // deviceTypeId 9 gives "lstMaintenanceFormColumn_3_4_9"; any other case uses
            // "lstMaintenanceFormColumn_" plus MFId.
            if (isDefaultTemplate == 1 && Convert.ToInt32(Session["dtID"]) > 0)
            {
                columnsList = Session["lstMaintenanceFormColumn_"
                       + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                       + "_" + Convert.ToInt32(Session["dtID"]).ToString()] as List<MaintenanceFormColumn>;
            }
            else if (isDefaultTemplate == 0)
            {
                if (Convert.ToInt32(Session["parentLocationId"]) > 0 && Convert.ToInt32(Session["deviceTypeId"]) > 0)
                {
                    columnsList = Session["lstMaintenanceFormColumn_"
                        + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                        + "_" + Convert.ToInt32(Session["parentLocationId"]).ToString()
                        + "_" + Convert.ToInt32(Session["deviceTypeId"]).ToString()] as List<MaintenanceFormColumn>;
                }
                else
                {
                    columnsList = Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                  as List<MaintenanceFormColumn>;
                }
            }
            else
            {
                // Reached for flag values other than 0 and 1, and also for flag 1 when dtID is 0
                // or missing.
                columnsList = Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                  as List<MaintenanceFormColumn>;
            }
            // With no list in session, no markup is rebuilt, but the drag-and-drop script below is
            // still registered.
            if (columnsList != null)
            {
                // Builds a new filtered list, so the session list keeps its other column types and
                // its own order untouched.
                columnsList = columnsList.Where(x => x.Type == 2).OrderBy(x => x.Sequence).ToList();
                columnList.InnerHtml = "<ul style='width:100%'  id='sortable' class='maintenanceColumnSortable'>";
                foreach (var item in columnsList)
                {
                    // The encoded name becomes the li id and the data-columnname of both buttons,
                    // so names containing markup characters cannot break the generated HTML.
                    string encodedName = HttpUtility.HtmlEncode(item.Name);
                    columnList.InnerHtml += "<li class='ui-state-default' style='padding: 10px 20px 10px 10px !important;position: relative;' id='" + encodedName + "'><span class='ui-icon ui-icon-arrowthick-2-n-s' style='top: 15px;margin-left: 0;'></span>";
                    // Both buttons carry the column id and name as data attributes; the client
                    // script presumably copies these into hdntxtColumnId and hdntxtColumnName
                    // before posting back.
                    columnList.InnerHtml += "<div style='padding-left: 30px;'>" + encodedName + "<button style='float:right;margin: -4px;margin-left: 15px;width: 22px;height: 22px;'  data-columnid='" + item.MaintenanceFormColumnId.ToString() + "' class='btnDelete' data-columnname='" + encodedName + "' type='button' value='Delete'> <img src='images/bgi/delete.png' alt='Delete' style='margin-left: -4px;'/></button>" + "<button style='float:right;margin: -4px;margin-left: 15px;width: 22px;height: 22px;'  data-columnid='" + item.MaintenanceFormColumnId.ToString() + "' class='btnEdit' data-columnname='" + encodedName + "' type='button' value='Edit'> <img src='images/bgi/edit.png' alt='Edit' style='margin-left: -4px;'/></button></div>";
                    columnList.InnerHtml += "</li>";
                }
                columnList.InnerHtml += "</ul>";
            }
            // Re-initialises sorting on the client after the HTML is replaced. The key
            // "closewindow" is shared with the validation scripts, and ASP.NET ignores a second
            // registration with the same type and key, so an earlier validation script in the same
            // request takes precedence.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "reInitDragAndDropSorting();", true);
        }

        /// <summary>
        /// The textbox and hidden fields are cleared after SaveData whether it saved, hit the
        /// column limit or found a duplicate.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            SaveData();
            txtColumnName.Text = "";
            hdntxtColumnName.Value = "";
            hdntxtColumnId.Value = "";
        }

        /// <summary>
        /// Edit mode runs when both hidden fields are set; otherwise a new column is added. Every
        /// path that reaches the end re-renders the list and calls fnSetValue on the client.
        /// </summary>
        private void SaveData()
        {
            int isDefaultTemplate = Convert.ToInt32(Session["IsDefaultTemplate"]);
            
            List<MaintenanceFormColumn> columnsList = new List<MaintenanceFormColumn>();
            if (isDefaultTemplate == 1 && Convert.ToInt32(Session["dtID"]) > 0)
            {
                columnsList = Session["lstMaintenanceFormColumn_"
                       + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                       + "_" + Convert.ToInt32(Session["dtID"]).ToString()] as List<MaintenanceFormColumn>;
            }
            else if (isDefaultTemplate == 0)
            {
                if (Convert.ToInt32(Session["parentLocationId"]) > 0 && Convert.ToInt32(Session["deviceTypeId"]) > 0)
                {
                    columnsList = Session["lstMaintenanceFormColumn_"
                        + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                        + "_" + Convert.ToInt32(Session["parentLocationId"]).ToString()
                        + "_" + Convert.ToInt32(Session["deviceTypeId"]).ToString()] as List<MaintenanceFormColumn>;
                }
                else
                {
                    columnsList = Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                  as List<MaintenanceFormColumn>;
                }
            }
            else
            {
                columnsList = Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                  as List<MaintenanceFormColumn>;
            }


            // Caps a form at 25 Type 2 columns, checked only when adding (no hidden id); renames
            // are allowed at the limit. Returning here skips the re-render.
            if (columnsList != null && columnsList.Where(x => x.Type == 2).ToList().Count >= 25 && String.IsNullOrEmpty(hdntxtColumnId.Value))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "MaxColumnLimitValidation();", true);
                return;
            }

            // Both the id and the old name must be present to treat the submit as a rename.
            if (!String.IsNullOrEmpty(hdntxtColumnId.Value) && !String.IsNullOrEmpty(hdntxtColumnName.Value))
            {
                if (columnsList != null)
                {
                    // The duplicate test is case-insensitive and covers columns of every type, but
                    // excludes the old name, so renaming "Pump" to "pump" is accepted.
                    if (columnsList.Where(x => x.Name.ToLower() == txtColumnName.Text.ToLower() && x.Name.ToLower() != hdntxtColumnName.Value.ToLower()).FirstOrDefault() == null)
                    {
                        List<MaintenanceFormColumn> returnData = new List<MaintenanceFormColumn>();
                        foreach (var item in columnsList)
                        {
                            // Matches by id when it is non-zero, otherwise by exact old name;
                            // columns added in this popup never receive an id, so the name test is
                            // what finds them. A non-numeric hidden id makes Convert.ToInt32
                            // throw.
                            if ((Convert.ToInt32(hdntxtColumnId.Value) != 0 && item.MaintenanceFormColumnId == Convert.ToInt32(hdntxtColumnId.Value)) || item.Name == hdntxtColumnName.Value)
                            {
                                // Form values keyed by the old column name are re-keyed to the new
                                // one, so data already entered for the column follows the rename;
                                // the updated JSON is written back to the hidden field.
                                List<FormData> formData = JsonConvert.DeserializeObject<FormData[]>(dynamDataForEdit.Value).ToList();
                                formData.Where(x => x.datacolumnid == item.Name).ToList().ForEach(x =>
                                {
                                    x.datacolumnid = txtColumnName.Text;
                                });
                                dynamDataForEdit.Value = JsonConvert.SerializeObject(formData);
                                // The item object is the one held in the session list, so the
                                // rename already affects that list; returnData is stored again
                                // only to keep it sorted.
                                item.Name = txtColumnName.Text;
                            }
                            returnData.Add(item);
                        }

                        // Stores under the same key chosen when reading, so reads and writes
                        // always address one list.
                        if (isDefaultTemplate == 1 && Convert.ToInt32(Session["dtID"]) > 0)
                        {
                            Session["lstMaintenanceFormColumn_"
                                + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                                + "_" + Convert.ToInt32(Session["dtID"]).ToString()]
                                = returnData.OrderBy(x => x.Sequence).ToList();
                        }
                        else if (isDefaultTemplate == 0)
                        {
                            if (Convert.ToInt32(Session["parentLocationId"]) > 0 && Convert.ToInt32(Session["deviceTypeId"]) > 0)
                            {
                                Session["lstMaintenanceFormColumn_"
                                + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                                + "_" + Convert.ToInt32(Session["parentLocationId"]).ToString()
                                + "_" + Convert.ToInt32(Session["deviceTypeId"]).ToString()]
                                = returnData.OrderBy(x => x.Sequence).ToList();
                            }
                            else
                            {
                                Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                                  = returnData.OrderBy(x => x.Sequence).ToList();
                            }
                        }
                        else
                        {
                            Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                              = returnData.OrderBy(x => x.Sequence).ToList();
                        }

                    }
                    else
                    {
                        // Returning here skips the re-render and fnSetValue, leaving the page as
                        // posted.
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "duplicateNameValidation();", true);
                        return;
                    }
                }
            }
            else if (columnsList != null)
            {
                // A new name must differ, ignoring case, from every existing column of any type.
                if (columnsList.Where(x => x.Name.ToLower() == txtColumnName.Text.ToLower()).FirstOrDefault() == null)
                {
                    MaintenanceFormColumn newColumn = new MaintenanceFormColumn();
                    newColumn.Name = txtColumnName.Text;
                    // Numbering from the full count places the column last: with 5 columns it gets
                    // Sequence 6, as long as existing sequences are 0 to 5, as btnSaveSequence
                    // assigns them.
                    newColumn.Sequence = columnsList.Count + 1;
                    // Type 2 is the only type this popup lists, counts against the limit or edits.
                    newColumn.Type = 2;

                    // Adds to the list object taken from session, so the session copy is changed
                    // even before the sorted copy is stored below.
                    columnsList.Add(newColumn);

                    if (isDefaultTemplate == 1 && Convert.ToInt32(Session["dtID"]) > 0)
                    {
                        Session["lstMaintenanceFormColumn_"
                            + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                            + "_" + Convert.ToInt32(Session["dtID"]).ToString()]
                            = columnsList.OrderBy(x => x.Sequence).ToList();
                    }
                    else if (isDefaultTemplate == 0)
                    {
                        if (Convert.ToInt32(Session["parentLocationId"]) > 0 && Convert.ToInt32(Session["deviceTypeId"]) > 0)
                        {
                            Session["lstMaintenanceFormColumn_"
                                + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                                + "_" + Convert.ToInt32(Session["parentLocationId"]).ToString()
                                + "_" + Convert.ToInt32(Session["deviceTypeId"]).ToString()]
                                = columnsList.OrderBy(x => x.Sequence).ToList();
                        }
                        else
                        {
                             Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                             = columnsList.OrderBy(x => x.Sequence).ToList();
                        }
                    }
                    else
                    {
                        Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                        = columnsList.OrderBy(x => x.Sequence).ToList();
                    }
                }
                else
                {
                    // Unlike the rename branch, a duplicate on add does not return, so the list is
                    // still re-rendered; because this script already holds the "closewindow" key,
                    // the drag-and-drop re-init is not registered in this request.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "closewindow", "duplicateNameValidation();", true);
                }

            }

            // Runs after every successful add or rename and after a duplicate add, refreshing both
            // the list and the hidden values on the client.
            reRenderTable();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "SetValue", "fnSetValue();", true);
        }

        /// <summary>
        /// Deletes by the exact, case-sensitive name in hdntxtColumnName rather than by id,
        /// removing every column with that name, whatever its type.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            int isDefaultTemplate = Convert.ToInt32(Session["IsDefaultTemplate"]);
            List<MaintenanceFormColumn> columnsList = new List<MaintenanceFormColumn>();
            if (isDefaultTemplate == 1 && Convert.ToInt32(Session["dtID"]) > 0)
            {
                columnsList = Session["lstMaintenanceFormColumn_"
                       + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                       + "_" + Convert.ToInt32(Session["dtID"]).ToString()] as List<MaintenanceFormColumn>;
            }
            else if (isDefaultTemplate == 0)
            {
                if (Convert.ToInt32(Session["parentLocationId"]) > 0 && Convert.ToInt32(Session["deviceTypeId"]) > 0)
                {
                    columnsList = Session["lstMaintenanceFormColumn_"
                        + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                        + "_" + Convert.ToInt32(Session["parentLocationId"]).ToString()
                        + "_" + Convert.ToInt32(Session["deviceTypeId"]).ToString()] as List<MaintenanceFormColumn>;
                }
                else
                {
                    columnsList = Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                  as List<MaintenanceFormColumn>;
                }
            }
            else
            {
                columnsList = Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                  as List<MaintenanceFormColumn>;
            }
            if (columnsList != null)
            {
                // Filtering produces a new list, so it has to be stored back under the key; an
                // empty hidden name matches no column and deletes nothing.
                columnsList = columnsList.Where(x => x.Name != hdntxtColumnName.Value).OrderBy(x => x.Sequence).ToList();
                if (isDefaultTemplate == 1 && Convert.ToInt32(Session["dtID"]) > 0)
                {
                    Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Session["dtID"]).ToString()] = columnsList;
                }
                else if (isDefaultTemplate == 0)
                {
                    if (Convert.ToInt32(Session["parentLocationId"]) > 0 && Convert.ToInt32(Session["deviceTypeId"]) > 0)
                    {
                        Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Session["parentLocationId"]).ToString() + "_" + Convert.ToInt32(Session["deviceTypeId"]).ToString()] = columnsList;
                    }
                    else
                    {
                        Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()] = columnsList;
                    }
                }
                else
                {
                    Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()] = columnsList;
                }

                // Inputs are reset only when a list was found; the list is re-rendered in either
                // case.
                txtColumnName.Text = "";
                hdntxtColumnName.Value = "";
                hdntxtColumnId.Value = "";
            }


            reRenderTable();
        }

        /// <summary>
        /// Applies the drag-and-drop order posted in hdnSequenceList, a comma-separated list of
        /// column names, to the session list.
        /// </summary>
        protected void btnSaveSequence_Click(object sender, EventArgs e)
        {
            string stringSqey = hdnSequenceList.Value;
            int isDefaultTemplate = Convert.ToInt32(Session["IsDefaultTemplate"]);
            List<MaintenanceFormColumn> columnsList = new List<MaintenanceFormColumn>();
            if (isDefaultTemplate == 1 && Convert.ToInt32(Session["dtID"]) > 0)
            {
                columnsList = Session["lstMaintenanceFormColumn_"
                       + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                       + "_" + Convert.ToInt32(Session["dtID"]).ToString()] as List<MaintenanceFormColumn>;
            }
            else if (isDefaultTemplate == 0)
            {
                if (Convert.ToInt32(Session["parentLocationId"]) > 0 && Convert.ToInt32(Session["deviceTypeId"]) > 0)
                {
                    columnsList = Session["lstMaintenanceFormColumn_"
                        + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString()
                        + "_" + Convert.ToInt32(Session["parentLocationId"]).ToString()
                        + "_" + Convert.ToInt32(Session["deviceTypeId"]).ToString()] as List<MaintenanceFormColumn>;
                }
                else
                {
                    columnsList = Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                  as List<MaintenanceFormColumn>;
                }
            }
            else
            {
                columnsList = Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()]
                  as List<MaintenanceFormColumn>;
            }
            // An empty order or a missing session list leaves everything unchanged, and then no
            // re-render happens.
            if (!string.IsNullOrEmpty(hdnSequenceList.Value) && columnsList != null)
            {
                // Names are matched exactly against the split entries, so each column's new
                // Sequence is its zero-based position in this list.
                List<string> listSeq = hdnSequenceList.Value.Split(',').ToList();

                foreach (var item in columnsList)
                {
                    // Type 1 columns keep their stored Sequence. For the others, "B,A" gives B 0
                    // and A 1, and a name missing from the list gets -1, which sorts it first.
                    if (item.Type != 1)
                    {
                        item.Sequence = listSeq.IndexOf(item.Name);
                    }
                }
                // Sorting merges both kinds by number, so Type 1 columns interleave with the
                // reordered ones according to their own Sequence values.
                columnsList = columnsList.OrderBy(x => x.Sequence).ToList();
                if (isDefaultTemplate == 1 && Convert.ToInt32(Session["dtID"]) > 0)
                {
                    Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Session["dtID"]).ToString()] = columnsList;
                }
                else if (isDefaultTemplate == 0)
                {
                    if (Convert.ToInt32(Session["parentLocationId"]) > 0 && Convert.ToInt32(Session["deviceTypeId"]) > 0)
                    {
                        Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["FirstMaintenanceFormId"]).ToString() + "_" + Convert.ToInt32(Session["parentLocationId"]).ToString() + "_" + Convert.ToInt32(Session["deviceTypeId"]).ToString()] = columnsList;
                    }
                    else
                    {
                        Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()] = columnsList;
                    }
                }
                else
                {
                    Session["lstMaintenanceFormColumn_" + Convert.ToInt32(Session["MFId"]).ToString()] = columnsList;
                }

                // Re-rendering reflects the saved order and re-registers the sorting script for
                // the new markup.
                reRenderTable();
            }

        }
    }
}
