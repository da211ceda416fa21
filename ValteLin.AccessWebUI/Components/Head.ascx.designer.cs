namespace ValteLin.AccessWebUI.Components
{
    public partial class Head
    {
        protected global::System.Web.UI.WebControls.Literal ltlCurrentCity;
        protected global::System.Web.UI.WebControls.ListView lvTopCity;
        protected global::System.Web.UI.WebControls.AccessDataSource adsTopCity;
        protected global::System.Web.UI.WebControls.TextBox txtTopSubscribeEmail;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtSubscribeEmail_TextBoxWatermarkExtender;
        protected global::System.Web.UI.WebControls.Button btnTopSubscribeEmailSubmit;
        protected global::System.Web.UI.WebControls.Panel pnlLogin;
        protected global::ValteLin.AccessWebUI.Components.Head_LoginLink Head_LoginLink1;
        protected global::ValteLin.AccessWebUI.Components.Head_RegLink Head_RegLink1;
        protected global::System.Web.UI.WebControls.Panel pnlUser;
        protected global::System.Web.UI.WebControls.Literal ltlUserName;
        protected global::System.Web.UI.WebControls.LinkButton lbtnLogoff;
        protected global::System.Web.UI.WebControls.Panel pnlAdmin;
        protected global::System.Web.UI.WebControls.Literal ltlAdminName;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAdminLogoff;
    }
}
