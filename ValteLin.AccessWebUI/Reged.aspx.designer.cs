namespace ValteLin.AccessWebUI
{
    public partial class Reged
    {
        protected global::System.Web.UI.WebControls.Literal ltlUserEmail;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ShowMailLink;
        protected global::System.Web.UI.WebControls.HyperLink hlkMailLink;
    }
}
