/*
 * Signs a visitor up from the registration form and sends them on to the next page.
 * btnSubmit_Click creates the account through the user service and branches on the state code it
 * returns. On success it reloads the new user's row and records an invite if the session holds an
 * inviter. It then either emails an encrypted activation link or activates and signs the user in
 * at once, depending on ValteLinSystemInfo.IsNeedEmailActive. A duplicate email or a failed
 * creation shows a message through Main_PublicSystemMessage1. IsLocalUrl screens the RURL query
 * value before the redirect that follows sign-in.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using ValteLin.Common;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI
{
    public partial class Reg : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            ValteLinUserService us = new ValteLinUserService();
            // Any state code other than 1, 2 or 0 matches no branch and leaves the page as it was.
            int createUserState = us.CreateUser(txtEmail.Text, txtPassword.Text,txtUserName.Text, Main_ComeSoonCities1.CityID);//创建用户

            if (createUserState == 1) //创建用户成功。
            {
                // The row is fetched again by email and password to get UserID, DateCreated,
                // UserEmail and UserName, and only row 0 is read.
                DataTable dtUserInfo = us.GetUserByEmailAndPwd(txtEmail.Text, txtPassword.Text);
                int newUserID = Convert.ToInt32(dtUserInfo.Rows[0]["UserID"].ToString());
                if (newUserID > 0)
                {
                    // An invite is stored only when the session holds an inviter ID above zero;
                    // the ID is read from the session twice.
                    if (ValteLinSession.GetInviteUserID() > 0)
                    {
                        ValteLinInviteService invite = new ValteLinInviteService();
                        invite.CreateInvite(newUserID, ValteLinSession.GetInviteUserID());
                    }
                    if (ValteLinSystemInfo.IsNeedEmailActive)
                    {
                        //以下向邮件地址发送邮件。          
                        string link = ValteLinSystemInfo.SiteDomain + "/ActiveUser.aspx?ID=" + PublicFunction.DESEncrypt(dtUserInfo.Rows[0]["UserID"].ToString()) + "&Date=" + PublicFunction.DESEncrypt(dtUserInfo.Rows[0]["DateCreated"].ToString()) + "&Mail=" + PublicFunction.DESEncrypt(dtUserInfo.Rows[0]["UserEmail"].ToString());
                        string sendFrom = ValteLinSystemInfo.ActiveEmailAddress;
                        string sendTo = dtUserInfo.Rows[0]["UserEmail"].ToString();
                        string sendTitle = "感谢注册" + ValteLinSystemInfo.SiteName + "，请验证Email";
                        string content = "Hi " + dtUserInfo.Rows[0]["UserName"].ToString() + ",<br /><br />感谢您注册" + ValteLinSystemInfo.SiteName + "，请点击下面的链接验证您的Email：<br /><br /><a href='http://" + link + "' target='_blank'>点击激活帐户</a><br /><br /><br />" + ValteLinSystemInfo.SiteName;
                        // Convert.ToInt32 throws if ActiveEmailPort is not a number. When sending
                        // succeeds, the user goes to Reged.aspx with their ID encrypted.
                        if (PublicFunction.SendMailToUser(sendFrom, sendTo, sendTitle, content, ValteLinSystemInfo.ActiveEmailSMTP, Convert.ToInt32(ValteLinSystemInfo.ActiveEmailPort), ValteLinSystemInfo.ActiveEmailPassword))
                        {
                            //验证邮件发送成功，跳转到 "Reged.aspx"
                            Response.Redirect("~/Reged.aspx?RegedUserID=" + PublicFunction.DESEncrypt(newUserID.ToString()));
                        }
                        else
                        {
                            //验证邮件发送失败
                            Main_PublicSystemMessage1.Message = "注册成功，但激活邮件未发送成功，您可<a href='/Login.aspx?RURL=" + HttpUtility.UrlEncode(Request.QueryString["RURL"]) + "'>登录</a>并选择重新发送激活链接";
                            // The RURL value is URL-encoded again so that the login link can carry
                            // the original return target.
                            Main_PublicSystemMessage1.MessageType = MessageTypes.Exclamation;
                            Main_PublicSystemMessage1.MessageVisible = true;
                        }
                    }
                    else
                    {
                        // With no email step, the account and any invite are activated right away,
                        // then a non-persistent session is created from the typed credentials.
                        us.ActiveUser(newUserID);
                        new ValteLinInviteService().ActiveInvite(newUserID);
                        if (ValteLinSession.CreateUserSession(txtEmail.Text, txtPassword.Text, false) > 0)
                        {
                            if (Request.QueryString["RURL"] == null)
                            {
                                Response.Redirect("~/Default.aspx");
                            }
                            else
                            {
                                // RURL is decoded before the check. A value that IsLocalUrl
                                // rejects falls back to the home page.
                                string returnUrl = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["RURL"]));
                                Response.Redirect(IsLocalUrl(returnUrl) ? returnUrl : "~/Default.aspx");
                            }
                        }
                        else
                        {
                            // A session result of zero or less sends the user to log in by hand.
                            Response.Redirect("~/Login.aspx");
                        }
                    }
                }
            }
            else if (createUserState == 2) //通过邮件地址判断，已有此用户
            {
                Main_PublicSystemMessage1.Message = "此邮箱已注册，可直接<a href='/Login.aspx?RURL=" + HttpUtility.UrlEncode(Request.QueryString["RURL"]) + "'>登录</a>";
                Main_PublicSystemMessage1.MessageType = MessageTypes.Exclamation;
                Main_PublicSystemMessage1.MessageVisible = true;
            }
            else if (createUserState == 0)//创建用户失败。
            {
                Main_PublicSystemMessage1.Message = "注册发生错误，请重试";
                Main_PublicSystemMessage1.MessageType = MessageTypes.Exclamation;
                Main_PublicSystemMessage1.MessageVisible = true;
            }
        }
        /// <summary>
        /// 是否本站地址（登录后返回的RURL只跳转到本站）
        /// </summary>
        public static bool IsLocalUrl(string url)
        {
            // A null or empty value is rejected, which also keeps the url[0] index below from
            // failing.
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            foreach (char c in url)
            {
                // Any tab, newline or space anywhere in the string rejects it.
                if (char.IsControl(c) || char.IsWhiteSpace(c))
                {
                    return false;
                }
            }
            if (url.StartsWith("~/"))
            {
                // "~/x" becomes "/x" so that it is checked as a root path.
                url = url.Substring(1);
            }
            if (url[0] == '/')
            {
                // "/" and "/a" pass, but "//host/x" and "/\host" fail because they would leave for
                // another host.
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            if (url[0] == '\\')
            {
                return false;
            }
            Uri absolute;
            if (Uri.TryCreate(url, UriKind.Absolute, out absolute))
            {
                // An absolute URL passes only for http or https with the same host as the current
                // request, and the port is not compared.
                return (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(absolute.Host, HttpContext.Current.Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            }
            Uri relative;
            // Anything left that parses as a relative URI, such as "page.aspx?a=1", passes.
            return Uri.TryCreate(url, UriKind.Relative, out relative);
        }
        protected void lbtnSubscribeOther_Click(object sender, EventArgs e)
        {
            // This swaps the city picker for a free-text city box.
            Main_ComeSoonCities1.Enable = false;
            txtCityName.Visible = true;
        }
    }
}
