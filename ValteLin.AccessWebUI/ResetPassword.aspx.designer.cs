namespace ValteLin.AccessWebUI
{
    public partial class ResetPassword
    {
        protected ValteLin.AccessWebUI.Components.Main_PublicSystemMessage Main_PublicSystemMessage1;
        protected System.Web.UI.WebControls.TextBox txtEmail;
        protected System.Web.UI.WebControls.Button btnSubmit;
    }
}
