/*
 * Lets a logged-in user view and change name, mobile number and, optionally, password. On first
 * load the fields are filled from the record of the session user id. On submit, nested checks
 * validate the name and, only if one was typed, the password; the first failure shows an alert
 * through Main_PublicSystemMessage1. The flags setName and setPwd then pick one of two saves at
 * the end: name and mobile only, or password plus name and mobile.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;
using ValteLin.Common;

namespace ValteLin.AccessWebUI.Account
{
    /// <summary>
    /// 个人设置
    /// </summary>
    public partial class Setting : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
            // Only on first load, so a postback keeps what the user typed instead of reloading it
            // from the database.
            if (!IsPostBack)
            {
				if (ValteLinSession.IsUserLoggedIn)
				{
                    ValteLinUserService user = new ValteLinUserService();
                    DataTable dt = user.GetUser(Convert.ToInt32(Session["UserID"]));
                    txtEmail.Text = dt.Rows[0]["UserEmail"].ToString();
                    txtUserName.Text = dt.Rows[0]["UserName"].ToString();
                    txtMobile.Text = dt.Rows[0]["MobileNumber"].ToString();
                }
            }
        }

        protected void btnSubmitSetting_Click(object sender, EventArgs e)
        {
            // setName becomes true when the name has 2 to 8 characters; setPwd only when, in
            // addition, a typed password has at least 4 characters and matches the repeat box.
            bool setName = false;
            bool setPwd = false;

            ValteLinUserService user = new ValteLinUserService();

            if (txtUserName.Text != "")
            {
                // Length counts chars: "张三" is 2 and passes, "a" (1) and "abcdefghi" (9) fail.
                if (txtUserName.Text.Length >= 2 && txtUserName.Text.Length <= 8)
                {
                    setName = true;
                    if (setName)
                    {
                        // An empty password box means the password stays unchanged and no password
                        // checks run.
                        if (txtPassword.Text != "")
                        {
                            // A password of exactly 4 characters passes this check.
                            if (txtPassword.Text.Length >= 4)
                            {
                                if (txtPassword.Text == txtRePassword.Text)
                                {
                                    setPwd = true;
                                }
                                else
                                {
                                    Main_PublicSystemMessage1.MessageType = MessageTypes.AlertMessage;
                                    Main_PublicSystemMessage1.MessageVisible = true;
                                    Main_PublicSystemMessage1.Message = "两次输入密码必须相同";
                                }
                            }
                            else
                            {
                                Main_PublicSystemMessage1.MessageType = MessageTypes.AlertMessage;
                                Main_PublicSystemMessage1.MessageVisible = true;
                                Main_PublicSystemMessage1.Message = "密码长度必须大于 4 个字符";
                            }
                        }
                    }
                }
                else
                {
                    Main_PublicSystemMessage1.MessageType = MessageTypes.AlertMessage;
                    Main_PublicSystemMessage1.MessageVisible = true;
                    Main_PublicSystemMessage1.Message = "用户名必须 2 到 8 个字符";
                }
            }
            else
            {
                Main_PublicSystemMessage1.MessageType = MessageTypes.AlertMessage;
                Main_PublicSystemMessage1.MessageVisible = true;
                Main_PublicSystemMessage1.Message = "用户名不能为空";
            }


            // Runs when the name passed and the password box is empty. Trace: valid name plus a
            // typed but mismatched password gives setName true and setPwd false, so neither branch
            // runs and only the alert is shown.
            if (setName && txtPassword.Text == "")
            {
                user.UpdateUserSetting(Convert.ToInt32(Session["UserID"]), txtUserName.Text, txtMobile.Text);
                ValteLinSession.UpdateCurrentUserSession();
                Main_PublicSystemMessage1.MessageType = MessageTypes.SuccessMessage;
                Main_PublicSystemMessage1.MessageVisible = true;
                Main_PublicSystemMessage1.Message = "操作成功";
            }
            else if (setPwd && setName)
            {
                // The value ResetPassword returns for the session email is passed to
                // ChangePassword as its second argument, followed by the typed new password.
                user.ChangePassword(Convert.ToInt32(Session["UserID"]), user.ResetPassword(Session["UserEmail"].ToString()), txtPassword.Text);
                user.UpdateUserSetting(Convert.ToInt32(Session["UserID"]), txtUserName.Text, txtMobile.Text);
                // The session is built again from txtEmail, whose posted value was filled from the
                // user record on first load, and the new password.
                ValteLinSession.CreateUserSession(txtEmail.Text, txtPassword.Text, false);
                Main_PublicSystemMessage1.MessageType = MessageTypes.SuccessMessage;
                Main_PublicSystemMessage1.MessageVisible = true;
                Main_PublicSystemMessage1.Message = "操作成功";
            }
        }
    }
}
