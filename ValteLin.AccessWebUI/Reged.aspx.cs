/*
 * Registration success page: shows the email of the user whose encrypted id is in the RegedUserID
 * query value, or sends the browser back to ~/Reg.aspx when the value is missing or no user
 * matches.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;
using ValteLin.Common;

namespace ValteLin.AccessWebUI
{
    /// <summary>
    /// 注册成功页面
    /// </summary>
    public partial class Reged : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["RegedUserID"] != "" && Request.QueryString["RegedUserID"] != null)
            {
                ValteLinUserService user = new ValteLinUserService();
                int regedUserID;
                // If the decrypted text is not an integer, TryParse leaves regedUserID at 0 and
                // user 0 is looked up.
                int.TryParse(PublicFunction.DESDecrypt(Request.QueryString["RegedUserID"].ToString()), out regedUserID);
                DataTable dt = user.GetUser(regedUserID);
                // Response.Redirect ends the request here, so Rows[0] below is never read on an
                // empty table.
                if (dt.Rows.Count == 0)
                    Response.Redirect("~/Reg.aspx");

                ltlUserEmail.Text = dt.Rows[0]["UserEmail"].ToString();
            }
            else
            {
                Response.Redirect("~/Reg.aspx");
            }
        }
    }
}
