namespace ValteLin.AccessWebUI.Masters
{
    public partial class AdminTemplate
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder cphAdminHead;
        protected System.Web.UI.WebControls.ContentPlaceHolder cphAdmin;
        protected ValteLin.AccessWebUI.Components.AdminPages.Side_AdminMenu Side_AdminMenu1;
    }
}
