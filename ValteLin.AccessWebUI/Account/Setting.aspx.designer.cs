namespace ValteLin.AccessWebUI.Account
{
    public partial class Setting
    {
        protected global::ValteLin.AccessWebUI.Components.Main_PublicSystemMessage Main_PublicSystemMessage1;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.TextBox txtRePassword;
        protected global::System.Web.UI.WebControls.TextBox txtMobile;
        protected global::System.Web.UI.WebControls.Button btnSubmitSetting;
    }
}
