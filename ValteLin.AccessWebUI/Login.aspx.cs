/*
 * Customer sign-in page. Page_Load focuses the email box, wires Enter-key submission and redirects
 * a user who is already signed in. btnSubmit_Click calls ValteLinSession.CreateUserSession with
 * the auto-login choice. A positive result goes to the decoded RURL when Reg.IsLocalUrl accepts
 * it, otherwise to the home page. A result of -1 leads to Unverified.aspx, and any other result
 * shows an error and clears the password.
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

namespace ValteLin.AccessWebUI
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            txtEmail.Focus();
            txtEmail.Attributes.Add("onkeydown", "SubmitKeyClick('ctl00_ctl00_cphMain_cphDefault_btnSubmit');");
            txtPassword.Attributes.Add("onkeydown", "SubmitKeyClick('ctl00_ctl00_cphMain_cphDefault_btnSubmit');");

            if (ValteLinSession.IsUserLoggedIn)
            {
                if (!Reg.IsLocalUrl(System.Web.HttpUtility.UrlDecode(Request.QueryString["RURL"])))
                {
                    Response.Redirect("~/Default.aspx");
                }
                else
                {
                    Response.Redirect(System.Web.HttpUtility.UrlDecode(Request.QueryString["RURL"]));
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            int result = ValteLinSession.CreateUserSession(txtEmail.Text, txtPassword.Text, ckbAutoLogin.Checked);
            if (result > 0)
            {
                if (!Reg.IsLocalUrl(System.Web.HttpUtility.UrlDecode(Request.QueryString["RURL"])))
                {
                    Response.Redirect("~/Default.aspx");
                }
                else
                {
                    Response.Redirect(System.Web.HttpUtility.UrlDecode(Request.QueryString["RURL"]));
                }
            }
            else if (result == -1)//授权
            {
                ValteLinUserService userService = new ValteLinUserService();
                DataTable user = userService.GetUserByEmailAndPwd(txtEmail.Text, txtPassword.Text);
                Response.Redirect("~/Unverified.aspx?ID=" + ValteLin.Common.PublicFunction.DESEncrypt(user.Rows[0]["UserID"].ToString()));
            }
            else
            {
                Main_PublicSystemMessage1.Message = "Email或密码错误，请重新输入";
                Main_PublicSystemMessage1.MessageType = ValteLin.Common.MessageTypes.Error;
                Main_PublicSystemMessage1.MessageVisible = true;
                txtPassword.Text = "";
            }
        }
}
}
