namespace ValteLin.AccessWebUI.Components.AccountPages
{
    public partial class Main_InviteLink
    {
        protected System.Web.UI.WebControls.TextBox txtShareLink;
    }
}
