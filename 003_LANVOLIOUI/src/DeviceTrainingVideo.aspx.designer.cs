namespace LANVOLIO.UI
{
    public partial class DeviceTrainingVideo
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMsg;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.Label lblDeviceTrainingVideo;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl fileUploadSection;

        protected global::System.Web.UI.WebControls.FileUpload fileUploadDeviceTrainingVideo;

        protected global::System.Web.UI.WebControls.Button btnVideoUpload;

        protected global::System.Web.UI.WebControls.Repeater DeviceTrainingVideoList;

        protected global::System.Web.UI.WebControls.Repeater rptPager;
    }
}
