namespace ValteLin.AccessWebUI
{
    public partial class Unverified
    {
        protected System.Web.UI.WebControls.Literal ltlUserEmail;
        protected System.Web.UI.WebControls.Button btnResendActiveLink;
        protected System.Web.UI.WebControls.Literal ltlSendLink;
        protected System.Web.UI.WebControls.Literal ltlNotSendLink;
    }
}
