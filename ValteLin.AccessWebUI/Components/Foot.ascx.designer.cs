namespace ValteLin.AccessWebUI.Components
{
    public partial class Foot
    {
        protected global::System.Web.UI.WebControls.Literal ltlCopyright;
    }
}
