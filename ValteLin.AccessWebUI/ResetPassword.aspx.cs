/*
 * Password reset page. btnSubmit_Click has ValteLinUserService.ResetPassword produce a new
 * password for the entered email. It then mails the password through
 * PublicFunction.SendMailToUser, using the sender address, SMTP host, port and password from
 * ValteLinSystemInfo.
 */
using System;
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
    public partial class ResetPassword : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 重设密码并把新密码发到邮箱
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            ValteLinUserService userService = new ValteLinUserService();
            // A null return is treated as an unregistered email, and no mail is sent.
            string newPwd = userService.ResetPassword(txtEmail.Text);
            if (newPwd == null)
            {
                Main_PublicSystemMessage1.Message = "此Email尚未注册，请重新输入";
                Main_PublicSystemMessage1.MessageType = MessageTypes.Error;
            }
            else if (PublicFunction.SendMailToUser(ValteLinSystemInfo.ActiveEmailAddress, txtEmail.Text, ValteLinSystemInfo.SiteName + "新密码", "您好，<br /><br />您在" + ValteLinSystemInfo.SiteName + "的新密码是：" + newPwd + "<br /><br />请登录后在账户设置中修改密码。<br /><br /><br />" + ValteLinSystemInfo.SiteName, ValteLinSystemInfo.ActiveEmailSMTP, Convert.ToInt32(ValteLinSystemInfo.ActiveEmailPort), ValteLinSystemInfo.ActiveEmailPassword))
            {
                // This success message depends on SendMailToUser returning true; a false return
                // shows the retry error instead.
                Main_PublicSystemMessage1.Message = "新密码已发送到您的邮箱，请查收";
                Main_PublicSystemMessage1.MessageType = MessageTypes.SuccessMessage;
            }
            else
            {
                Main_PublicSystemMessage1.Message = "新密码邮件发送失败，请重试";
                Main_PublicSystemMessage1.MessageType = MessageTypes.Error;
            }
            // This is set once after the branches, so every outcome, including the unregistered
            // case, shows its message.
            Main_PublicSystemMessage1.MessageVisible = true;
        }
    }
}
