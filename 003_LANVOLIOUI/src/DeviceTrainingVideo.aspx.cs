/*
 * Manages training videos that are kept both as objects in one S3 bucket folder and as VideoMaster
 * database rows. Uploading accepts an mp4 whose name is not yet stored, writes it to the folder
 * under that file name and then saves the row. Deleting is refused while any device mapping or
 * versioning entry refers to the video; otherwise it removes the object and then the row. The list
 * is sorted by name in memory, paged with the configured page size, and paired with a pager
 * repeater. ViewState holds the sort column and order, and every action except paging rebinds to
 * page 1.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.IO;
using System.Configuration;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using LANVOLIO.DAL;
using LANVOLIO.BAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Threading;
using Amazon;

namespace LANVOLIO.UI
{
    public partial class DeviceTrainingVideo : System.Web.UI.Page
    {
        /// <summary>
        /// The settings are read from appSettings each time the page is created.
        /// </summary>
        String AWSS3AccessKey = System.Configuration.ConfigurationManager.AppSettings["AWSS3AccessKey"];
        String AWSS3SecretAccessKey = System.Configuration.ConfigurationManager.AppSettings["AWSS3SecretAccessKey"];
        String AWSS3RootFolder = System.Configuration.ConfigurationManager.AppSettings["AWSS3RootFolder"];
        String AWSS3BucketName = System.Configuration.ConfigurationManager.AppSettings["AWSS3BucketName"];
        String AWSS3DeviceTrainingVideoFolder= System.Configuration.ConfigurationManager.AppSettings["AWSS3DeviceTrainingVideoFolder"];
        String AWSS3ServiceURL = System.Configuration.ConfigurationManager.AppSettings["AWSS3ServiceURL"];

        protected void Page_Load(object sender, EventArgs e)
        {
            AmazonS3Config s3Config = new AmazonS3Config();
            VideoMasterEntity vm = new VideoMasterEntity();

            if (!this.IsPostBack)
            {
                // First-load sort state, which DeviceTrainingVideoList_ItemCommand toggles and
                // RepeaterDataBind reads.
                ViewState["Column"] = "VideoName";
                ViewState["Sortorder"] = "ASC";
                RepeaterDataBind(1);
                string script = "$(document).ready(function () { $('[id*=btnVideoUpload_Click]').click(); });";
                ClientScript.RegisterStartupScript(this.GetType(), "load", script, true);

            }
        }
        /// <summary>
        /// Deletes the device training video
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnDelete(object sender, EventArgs e)
        {
            VideoMasterEntity vm = new VideoMasterEntity();
            try
            {

                IAmazonS3 s3 = NewS3Client();
               
                // The id comes from the hidden label in the same repeater item as the clicked
                // link; a parse failure falls into the catch.
                long videoId = int.Parse((((sender as LinkButton).Parent as RepeaterItem).FindControl("lblVideoId") as Label).Text);
                DeviceVideoMappingEntity dvm = new DeviceVideoMappingEntity();
                DeviceVideoMapping d = dvm.GetVideoMappingByVideoId(videoId);
                List<DocumentVersioning> vd = dvm.GetVideoMappingFromVersioning(videoId);
                // Both reference checks return before S3 is touched, so a referenced video stays
                // in the bucket and in the database.
                if (d != null)
                {
                    CommonHelper.ShowMessage(MessageType.warning, "Video cannot be deleted because it is associated with a location.", divMsg, lblMsg);
                    return;
                }
                if ((vd != null) && (vd.Count > 0))
                {
                    CommonHelper.ShowMessage(MessageType.warning, "Video cannot be deleted because it is associated with a location.", divMsg, lblMsg);
                    return;
                }                
                VideoMaster video = new VideoMaster();
                video = vm.GetVideoByVideoId(videoId);
                Amazon.S3.Model.DeleteObjectRequest delObj = new Amazon.S3.Model.DeleteObjectRequest();
                // The folder is appended to the bucket name and the key is the stored video name,
                // which matches the form used by the upload, so the same object is addressed.
                delObj.BucketName = AWSS3BucketName + "/" + AWSS3DeviceTrainingVideoFolder;

                delObj.Key = video.VideoName;
                // The object is removed first; if this call throws, the catch runs before the
                // database row is touched.
                s3.DeleteObject(delObj);
                vm.DeleteDeviceTrainingVideo(video);

                CommonHelper.ShowMessage(MessageType.success, "Video deleted sucessfully.", divMsg, lblMsg);
            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(MessageType.error, "Something went wrong.", divMsg, lblMsg);
            }
            // The list is rebound to page 1 whether the delete succeeded, was refused or failed.
            RepeaterDataBind(1);
        }
        protected void btnVideoUpload_Click(object sender, EventArgs e)
        {
            try
            {
                //Wait for 40 seconds to avoid amazon connection time out
                Thread.Sleep(40000);
                Stream stream = fileUploadDeviceTrainingVideo.PostedFile.InputStream;
                VideoMasterEntity video = new VideoMasterEntity();
                String fileName = fileUploadDeviceTrainingVideo.FileName;
                // The extension is the text after the last dot and is compared case-sensitively,
                // so "clip.MP4" is rejected, and a name with no dot yields the whole name.
                string[] extArr = fileName.Split('.');
                string extension= extArr.LastOrDefault();

                if (extension == "mp4")
                {
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        // Names must be unique because the file name is also the S3 key, and a
                        // second put with the same key would replace the stored object.
                        DAL.VideoMaster vid = video.GetVideoByVideoName(fileName);
                        if (vid == null)
                        {
                            String FileName = fileUploadDeviceTrainingVideo.FileName;
                            IAmazonS3 s3 = NewS3Client();
                            TransferUtility fileTransferUtility = new TransferUtility(s3);
                            // PublicRead makes the uploaded object readable without credentials.
                            TransferUtilityUploadRequest fileTransferUtilityRequest = new TransferUtilityUploadRequest
                            {
                                BucketName = AWSS3BucketName + "/" + AWSS3DeviceTrainingVideoFolder,
                                Key = fileUploadDeviceTrainingVideo.FileName,
                                InputStream = stream,
                                CannedACL = S3CannedACL.PublicRead
                            };
                            //Upload Video To AWS S3
                            fileTransferUtility.Upload(fileTransferUtilityRequest);
                            //Save Details To Db

                            vid = new DAL.VideoMaster();
                            vid.VideoName = fileUploadDeviceTrainingVideo.FileName;
                            // The uploader is the logged-in user, and the timestamp uses server
                            // local time.
                            vid.UploadedBy = Authentication.GetLoggedUserID();
                            vid.UploadedOn = DateTime.Now;
                            video.Save(vid);

                            CommonHelper.ShowMessage(MessageType.success, "Video uploaded sucessfully.", divMsg, lblMsg);
                        }
                        else
                        {
                            CommonHelper.ShowMessage(MessageType.warning, "Video with same name already exists.", divMsg, lblMsg);
                        }
                    }
                    else
                    {
                        CommonHelper.ShowMessage(MessageType.error, "Please select a valid file.", divMsg, lblMsg);
                    }
                }
                else
                {
                    CommonHelper.ShowMessage(MessageType.error, "Please select a valid file.", divMsg, lblMsg);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.ShowMessage(MessageType.error, "Something went wrong.", divMsg, lblMsg);
            }
            RepeaterDataBind(1);
        }
        protected void Page_Changed(object sender, EventArgs e)
        {
            // The pager link's CommandArgument holds a 1-based page number.
            int pageIndex = int.Parse((sender as LinkButton).CommandArgument);

            RepeaterDataBind(pageIndex);
        }
        private void RepeaterDataBind(int pageIndex)
        {
            VideoMasterEntity video = new VideoMasterEntity();
            // Converts the page number to a zero-based index; for example, page 3 with a size of
            // 10 skips 20 rows and takes 10.
            pageIndex--;
            // A missing setting converts to 0, which makes Take return nothing.
            int videoListCount = Convert.ToInt16(System.Configuration.ConfigurationManager.AppSettings["AWSS3DeviceTrainingVideoPagingSize"]);

            // Rows are always ordered by VideoName; only Sortorder changes the result, whatever
            // Column holds.
            if (Convert.ToString(this.ViewState["Sortorder"]) == "ASC")
            {
                var videoAsc = video.GetAllDeviceTrainingVideo().OrderBy(x => x.VideoName).Skip(pageIndex * videoListCount).Take(videoListCount).ToList();
                DeviceTrainingVideoList.DataSource = videoAsc;
                // The full list is fetched again for the count, and the zero-based index is passed
                // so the pager can mark the current page.
                PopulatePager(video.GetAllDeviceTrainingVideo().Count, pageIndex);

            }
            else
            {
                var videoDesc = video.GetAllDeviceTrainingVideo().OrderByDescending(x => x.VideoName).Skip(pageIndex * videoListCount).Take(videoListCount).ToList();
                DeviceTrainingVideoList.DataSource = videoDesc;
                PopulatePager(video.GetAllDeviceTrainingVideo().Count, pageIndex);

            }
            DeviceTrainingVideoList.DataBind();
        }
        private void PopulatePager(int recordCount, int currentPage)
        {

            int videoListCount = Convert.ToInt16(System.Configuration.ConfigurationManager.AppSettings["AWSS3DeviceTrainingVideoPagingSize"]);

            // For example, 25 videos with a size of 10 give 2.5, which rounds up to 3 pages; a
            // size of 0 makes this decimal division throw.
            double dblPageCount = (double)((decimal)recordCount / Convert.ToDecimal(videoListCount));

            int pageCount = (int)Math.Ceiling(dblPageCount);

            List<ListItem> pages = new List<ListItem>();

            // With no videos the pager is bound to an empty list and shows no links.
            if (pageCount > 0)
            {
                for (int i = 1; i <= pageCount; i++)
                {
                    // The current page gets the value "page_enabled" but is created disabled,
                    // while every other page is enabled with "page_disabled"; with index 0, page
                    // "1" is the disabled one.
                    pages.Add(new ListItem(i.ToString(), (i != currentPage + 1) ? "page_disabled" : "page_enabled", (i != currentPage + 1) ? true : false));
                }
            }

            rptPager.DataSource = pages;
            rptPager.DataBind();
        }
        protected void DeviceTrainingVideoList_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            //do sorting and inside it populate the repeater
            if (e.CommandName == this.ViewState["Column"].ToString())
            {
                // Clicking the current column flips the order, while a new column starts at ASC.
                if (this.ViewState["Sortorder"].ToString() == "ASC")
                {
                    this.ViewState["Sortorder"] = "DESC";

                }
                else
                {
                    this.ViewState["Sortorder"] = "ASC";

                }

            }
            else
            {
                this.ViewState["Column"] = e.CommandName;
                this.ViewState["Sortorder"] = "ASC";
            }
            // Any sort change returns to the first page.
            RepeaterDataBind(1);
        }
        /// <summary>
        /// S3 client for US East 1, or for the S3 server at the AWSS3ServiceURL setting when one is set
        /// </summary>
        private IAmazonS3 NewS3Client()
        {
            // When a service URL is set, ForcePathStyle puts the bucket name in the request path
            // instead of the host name.
            if (string.IsNullOrEmpty(AWSS3ServiceURL))
            {
                return new AmazonS3Client(AWSS3AccessKey, AWSS3SecretAccessKey, Amazon.RegionEndpoint.USEast1);
            }
            return new AmazonS3Client(AWSS3AccessKey, AWSS3SecretAccessKey, new AmazonS3Config { ServiceURL = AWSS3ServiceURL, ForcePathStyle = true });
        }


    }
}
