/*
 * Admin sign-in page. Page_Load focuses the name box, wires Enter-key submission and sends an
 * admin who is already signed in onward. btnSubmit_Click checks the credentials through
 * ValteLinSession.CreateAdminSession and redirects the same way on a positive result. The
 * URL-decoded RURL query value is the redirect target only when Reg.IsLocalUrl accepts it;
 * otherwise the admin home page is used.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI.Admin
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            txtAdminName.Focus();
            // The argument is the rendered client id of btnSubmit inside the nested master pages,
            // so renaming a placeholder changes the id this script receives.
            txtAdminName.Attributes.Add("onkeydown", "SubmitKeyClick('ctl00_ctl00_cphMain_cphDefault_btnSubmit');");
            txtPassword.Attributes.Add("onkeydown", "SubmitKeyClick('ctl00_ctl00_cphMain_cphDefault_btnSubmit');");

            if (ValteLinSession.IsAdminLoggedIn)
            {
                if (!Reg.IsLocalUrl(System.Web.HttpUtility.UrlDecode(Request.QueryString["RURL"])))
                {
                    Response.Redirect("~/Admin/Default.aspx");
                }
                else
                {
                    Response.Redirect(System.Web.HttpUtility.UrlDecode(Request.QueryString["RURL"]));
                }
            }

        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            int result = ValteLinSession.CreateAdminSession(txtAdminName.Text, txtPassword.Text);
            // Zero or below counts as failure: an error message is shown and the password box is
            // cleared.
            if (result > 0)
            {
                if (!Reg.IsLocalUrl(System.Web.HttpUtility.UrlDecode(Request.QueryString["RURL"])))
                {
                    Response.Redirect("~/Admin/Default.aspx");
                }
                else
                {
                    Response.Redirect(System.Web.HttpUtility.UrlDecode(Request.QueryString["RURL"]));
                }
            }
            else
            {
                Main_PublicSystemMessage1.Message = "管理员用户名或密码错误，请重新输入";
                Main_PublicSystemMessage1.MessageType = ValteLin.Common.MessageTypes.Error;
                Main_PublicSystemMessage1.MessageVisible = true;
                txtPassword.Text = "";
            }
        }
    }
}
