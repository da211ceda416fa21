namespace ValteLin.AccessWebUI.Admin
{
    public partial class Login
    {
        protected ValteLin.AccessWebUI.Components.Main_PublicSystemMessage Main_PublicSystemMessage1;
        protected System.Web.UI.WebControls.TextBox txtAdminName;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvAdminName;
        protected System.Web.UI.WebControls.TextBox txtPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvPassword;
        protected System.Web.UI.WebControls.Button btnSubmit;
    }
}
