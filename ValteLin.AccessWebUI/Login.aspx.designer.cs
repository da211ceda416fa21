namespace ValteLin.AccessWebUI
{
    public partial class Login
    {
        protected ValteLin.AccessWebUI.Components.Main_PublicSystemMessage Main_PublicSystemMessage1;
        protected System.Web.UI.WebControls.TextBox txtEmail;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvEmail;
        protected System.Web.UI.WebControls.RegularExpressionValidator revEmail;
        protected System.Web.UI.WebControls.TextBox txtPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvPassword;
        protected System.Web.UI.WebControls.CheckBox ckbAutoLogin;
        protected System.Web.UI.WebControls.Button btnSubmit;
    }
}
