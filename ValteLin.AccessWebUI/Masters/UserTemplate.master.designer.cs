namespace ValteLin.AccessWebUI.Masters
{
    public partial class UserTemplate
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphUserHead;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cphUser;
    }
}
