namespace Solletra.IncuCyte.Web
{
    public partial class Home
    {
        protected global::System.Web.UI.WebControls.Label lblDeviceName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divStatusColoredSquare;
        protected global::System.Web.UI.WebControls.Label lblDeviceStatus;
        protected global::System.Web.UI.WebControls.HyperLink lnkDownloadGui;
        protected global::System.Web.UI.WebControls.Label lblIncuCyteControllerVersion;
        protected global::System.Web.UI.WebControls.Label lblFirmwareVersion;
        protected global::System.Web.UI.WebControls.Label lblWebserviceVersion;
        protected global::System.Web.UI.WebControls.Label lblMotionControllerVersion;
        protected global::System.Web.UI.WebControls.Label lblCapacity;
        protected global::System.Web.UI.WebControls.Label lblUsedSpace;
        protected global::System.Web.UI.WebControls.Label lblFreeSpace;
        protected global::System.Web.UI.WebControls.Label lblAmericaSupport;
        protected global::System.Web.UI.WebControls.Label lblEuropeSupport;
        protected global::System.Web.UI.WebControls.Label lblAsiaSupport;
        protected global::System.Web.UI.WebControls.HyperLink lnkWebpage;
        protected global::System.Web.UI.WebControls.Label lblCopyright;
    }
}
