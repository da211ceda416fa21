/*
 * Master page for admin pages. When no admin session exists, it redirects to Admin/Login.aspx,
 * passing the URL-encoded raw URL as RURL so that login can return there.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI.Masters
{
    public partial class AdminTemplate : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ValteLinSession.IsAdminLoggedIn)
            {
                this.Response.Redirect("~/Admin/Login.aspx?RURL=" + HttpUtility.UrlEncode(this.Request.RawUrl.ToString()));
            }
        }
    }
}
