/*
 * Shows the image stored for a returned rental device and lets staff mark the device as returned.
 * The order ID is read from the OrderId query value on every request. On first load, the image
 * folder is searched for a file whose name starts with that ID, and that file name is kept in a
 * hidden field. On submit, if the checkbox is ticked, the order is marked returned and the named
 * file is deleted.
 */
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ShowReturnRentalDeviceImage : System.Web.UI.Page
    {
        /// <summary>
        /// Plain field, not kept between requests; Page_Load sets it again each time before
        /// btnSubmit_Click runs, and it stays 0 when OrderId is absent.
        /// </summary>
        long OrderID;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("OrderId")))
            {
                OrderID=Convert.ToInt32(CommonLogic.QueryString("OrderId"));
                txtOrderId.InnerText =Convert.ToString(OrderID);
            }
            if(!IsPostBack)
            {
            GetOrderReturnDeviceImage(OrderID);
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            SaveData(OrderID);         
        }

        public void SaveData(long OrderID)
        {
            if(markasreturned.Checked==true)
            { 
            EquipmentOrderEntity objEqEntity = new EquipmentOrderEntity();
            objEqEntity.MarkDeviceAsReturn(OrderID);
                // Path.GetFileName drops any directory part of the hidden field value, and the
                // name is resolved against the ReturnRentalDeviceImages folder under the site
                // root.
                string orgfilepath = Server.MapPath("~/ReturnRentalDeviceImages/" + Path.GetFileName(imagename.Value));
                if(File.Exists(orgfilepath))
                {
                    File.Delete(orgfilepath);
                }
            imagDiv.Visible = false;
            Helper.CommonHelper.ShowMessage(MessageType.Success, "Device mark as returned successfully.", divMsg, lblMsg);
        }
            else
            {
                Helper.CommonHelper.ShowMessage(MessageType.Error, "Please mark device as returned.", divMsg, lblMsg);
            }

        }

        public void GetOrderReturnDeviceImage(long OrderID)
        {
            string orgfilepath = CommonLogic.GetConfigValue("ReturnRentalDeviceImages");
            string returnFilePathFromWebRootUrl = CommonLogic.GetConfigValue("GetReturnDeviceImage");
            var dir = new DirectoryInfo(orgfilepath);
            var files = dir.GetFiles(OrderID +"*.*");
            if (files == null)
            {
                imagDiv.Visible = false;
                Helper.CommonHelper.ShowMessage(MessageType.Success, "Device mark as returned successfully.", divMsg, lblMsg);
                
            }
            {
                foreach (var file in files)
                {
                    var doc = Path.GetFileName(file.FullName);
                    string idText = Convert.ToString(OrderID);
                    // The pattern also matches longer IDs that share the prefix. For order 12,
                    // "123.jpg" is skipped because the character after "12" is a digit, while
                    // "12.jpg" or "12_a.jpg" is accepted. The first accepted file is used.
                    if (doc.Length > idText.Length && char.IsDigit(doc[idText.Length]))
                    {
                        continue;
                    }
                    RentalImage.ImageUrl = returnFilePathFromWebRootUrl + doc;
                    imagename.Value = doc;
                    break;
                }
                      
            }

        }

    }
}
