namespace ValteLin.AccessWebUI
{
    public partial class Vote
    {
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
