/*
 * Page_Load sends a visitor who is not logged in to /Account/Referrals.aspx; a logged-in user
 * stays and sees the page with its invite-link control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ValteLin.AccessWebUI.Account
{
    /// <summary>
    /// 邀请返现方式1
    /// </summary>
    public partial class Invite1 : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ValteLinSession.IsUserLoggedIn)
            {

                this.Response.Redirect("/Account/Referrals.aspx");
            }

        }
    }
}
