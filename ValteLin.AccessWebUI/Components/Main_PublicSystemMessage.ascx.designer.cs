namespace ValteLin.AccessWebUI.Components
{
    public partial class Main_PublicSystemMessage
    {
        protected global::System.Web.UI.WebControls.Panel pnlSystemMessage;
        protected global::System.Web.UI.WebControls.Literal ltlSystemMessage;
    }
}
