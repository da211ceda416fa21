/*
 * Activates an account from a link whose ID, Date and Mail query values are DES-encrypted. The
 * user row loaded by the decrypted ID must match both the decrypted creation date and email. Then
 * the service activates the user and their invite, and the session keys are filled as a login
 * would fill them. Missing values or a mismatch redirect to the home page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ValteLin.Common;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI
{
    public partial class ActiveUser : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // All three query values must be present and non-empty, or the request goes to the
            // home page.
            if (Request.QueryString["ID"] != "" && Request.QueryString["ID"] != null && Request.QueryString["Date"] != "" && Request.QueryString["Date"] != null && Request.QueryString["Mail"] != "" && Request.QueryString["Mail"] != null)
            {
                ValteLinUserService userApp = new ValteLinUserService();
                DataTable user = userApp.GetUser(Convert.ToInt32(PublicFunction.DESDecrypt(Request.QueryString["ID"].ToString())));
                // Both sides go through Convert.ToDateTime, so only the instant must match and not
                // the text format of the decrypted date.
                if (Convert.ToDateTime(user.Rows[0]["DateCreated"]) == Convert.ToDateTime(PublicFunction.DESDecrypt(Request.QueryString["Date"])) && user.Rows[0]["UserEmail"].ToString() == PublicFunction.DESDecrypt(Request.QueryString["Mail"]))
                {
                    // When the service reports the activation failed, no session is set and the
                    // page renders without a redirect.
                    if (userApp.ActiveUser(Convert.ToInt32(PublicFunction.DESDecrypt(Request.QueryString["ID"].ToString()))))
                    {
                        ValteLinInviteService inviteApp = new ValteLinInviteService();
                        inviteApp.ActiveInvite(Convert.ToInt32(PublicFunction.DESDecrypt(Request.QueryString["ID"].ToString())));

                        // These are the same six keys ValteLinSession.IsUserLoggedIn checks, so
                        // the user counts as logged in right after activation.
                        HttpContext.Current.Session["UserID"] = user.Rows[0]["UserID"].ToString();
                        HttpContext.Current.Session["UserEmail"] = user.Rows[0]["UserEmail"].ToString();
                        HttpContext.Current.Session["UserPwd"] = user.Rows[0]["UserPwd"].ToString();
                        HttpContext.Current.Session["UserName"] = user.Rows[0]["UserName"].ToString();
                        HttpContext.Current.Session["CityID"] = user.Rows[0]["CityID"].ToString();
                        HttpContext.Current.Session["CityName"] = user.Rows[0]["CityName"].ToString();
                    }
                }
                else
                {
                    Response.Redirect("~/Default.aspx");
                }
            }
            else
            {
                Response.Redirect("~/Default.aspx");
            }
        }
    }
}
