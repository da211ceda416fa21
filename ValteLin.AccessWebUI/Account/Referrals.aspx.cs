/*
 * Sends logged-in visitors straight to /Account/Invite1.aspx. Only visitors without a session stay
 * on this page, which carries the login and registration link controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI.Account
{
    public partial class Referrals : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (ValteLinSession.IsUserLoggedIn)
            {
                Response.Redirect("/Account/Invite1.aspx");
            }
        }
    }
}
