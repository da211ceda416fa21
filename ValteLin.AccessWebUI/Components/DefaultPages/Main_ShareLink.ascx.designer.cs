namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Main_ShareLink
    {
        protected global::System.Web.UI.WebControls.TextBox txtShareLink;
    }
}
