namespace ValteLin.AccessWebUI.Components
{
    public partial class Head_LoginLink
    {
        protected global::System.Web.UI.WebControls.LinkButton lbtnLogin;
    }
}
