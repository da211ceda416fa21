namespace ValteLin.AccessWebUI.Components
{
    public partial class Head_RegLink
    {
        protected global::System.Web.UI.WebControls.LinkButton lbtnReg;
    }
}
