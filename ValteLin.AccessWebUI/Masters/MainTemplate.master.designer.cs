namespace ValteLin.AccessWebUI.Masters
{
    public partial class MainTemplate
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphMainHead;
        protected global::System.Web.UI.HtmlControls.HtmlForm formMain;
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        protected global::ValteLin.AccessWebUI.Components.Head Head1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphMain;
        protected global::ValteLin.AccessWebUI.Components.Foot Foot1;
    }
}
