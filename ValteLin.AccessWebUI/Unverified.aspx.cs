/*
 * Page for a user whose email is not yet verified. Page_Load decrypts the ID query value, loads
 * that user and shows the user's email. A missing ID or no matching user sends the visitor to the
 * login page. The resend handler builds an activation link from DES-encrypted UserID, DateCreated
 * and UserEmail, mails it, and toggles literals to report the result.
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
using System.Data.SqlClient;


namespace ValteLin.AccessWebUI
{
    public partial class Unverified : System.Web.UI.Page
    {
        /// <summary>
        /// This is not kept in ViewState. Page_Load refills it on every request, including the
        /// postback for the resend click, because Page_Load runs before the click handler.
        /// </summary>
        private DataTable dtUser;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ID"] != "" && Request.QueryString["ID"] != null)
            {
                ValteLinUserService userService = new ValteLinUserService();
                dtUser=userService.GetUser(Convert.ToInt32(PublicFunction.DESDecrypt(Request.QueryString["ID"].ToString())));
                if (dtUser.Rows.Count == 0)
                    Response.Redirect("~/Login.aspx");
                ltlUserEmail.Text = dtUser.Rows[0]["UserEmail"].ToString();

            }
            else
            {
                Response.Redirect("~/Login.aspx");
            }

        }

        protected void btnResendActiveLink_Click(object sender, EventArgs e)
        {
            string url;
            if (dtUser != null)
            {
                url = ValteLinSystemInfo.SiteDomain + "/ActiveUser.aspx?ID=" + PublicFunction.DESEncrypt(dtUser.Rows[0]["UserID"].ToString()) + "&Date=" + PublicFunction.DESEncrypt(dtUser.Rows[0]["DateCreated"].ToString()) + "&Mail=" + PublicFunction.DESEncrypt(dtUser.Rows[0]["UserEmail"].ToString());
                if (PublicFunction.SendMailToUser(ValteLinSystemInfo.ActiveEmailAddress, dtUser.Rows[0]["UserEmail"].ToString(), "感谢注册" + ValteLinSystemInfo.SiteName + "，请验证Email", "Hi " + dtUser.Rows[0]["UserName"].ToString() + ",<br /><br />感谢您注册" + ValteLinSystemInfo.SiteName + "，请点击下面的链接验证您的Email：<br /><br /><a href='http://" + url + "' target='_blank'>点击激活帐户</a><br /><br /><br />" + ValteLinSystemInfo.SiteName, ValteLinSystemInfo.ActiveEmailSMTP, Convert.ToInt32(ValteLinSystemInfo.ActiveEmailPort), ValteLinSystemInfo.ActiveEmailPassword))
                {
                    btnResendActiveLink.Visible = false;
                    ltlNotSendLink.Visible = false;
                    ltlSendLink.Visible = true;
                }
                else
                {
                    // On failure the resend button stays visible, so the user can try again.
                    ltlNotSendLink.Visible = true;
                }
            }
            
        }
    }
}
