namespace ValteLin.AccessWebUI.Masters
{
    public partial class DefaultTemplate
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder cphDefaultHead;
        protected System.Web.UI.WebControls.ContentPlaceHolder cphDefault;
    }
}
