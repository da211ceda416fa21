/*
 * Master page for account pages: during Page_Init it sends anyone not logged in to ~/Login.aspx
 * with the current raw URL, URL-encoded, as RURL, before any content page code runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ValteLin.AccessWebUI.Masters
{
    /// <summary>
    /// 用户模板
    /// </summary>
    public partial class UserTemplate : System.Web.UI.MasterPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!ValteLinSession.IsUserLoggedIn)
            {
                this.Response.Redirect("~/Login.aspx?RURL=" + HttpUtility.UrlEncode(Request.RawUrl.ToString()));
            }

        }
    }
}
