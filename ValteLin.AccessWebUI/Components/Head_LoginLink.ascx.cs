/*
 * Login link control: clicking it redirects to ~/Login.aspx with a URL-encoded RURL return
 * address.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ValteLin.AccessWebUI.Components
{
    /// <summary>
    /// 登录连接
    /// </summary>
    public partial class Head_LoginLink : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void lbtnLogin_Click(object sender, EventArgs e)
        {
            // An RURL already in the current query is passed on unchanged; otherwise the current
            // raw URL becomes the return target, so hopping between login and register keeps the
            // first one.
            if (Request.QueryString["RURL"] == "" || Request.QueryString["RURL"] == null)
            {
                Response.Redirect("~/Login.aspx?RURL=" + HttpUtility.UrlEncode(Request.RawUrl.ToString()));
            }
            else
            {
                Response.Redirect("~/Login.aspx?RURL=" + HttpUtility.UrlEncode(Request.QueryString["RURL"]));
            }
        }
    }
}
