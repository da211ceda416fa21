/*
 * Header control that shows the login, user or admin panel according to the session and resolves
 * the current city for the request. Page_Init takes the city from the encrypted City query value,
 * else from the default-city cookie, else ValteLinSystemInfo.DefaultCityID, shows its name, writes
 * it back to the cookie and keeps it in currentCityID. Pages such as Deals and Consultation read
 * CurrentCityID through the master page in their Page_Load, which works because this Page_Init has
 * already run by then.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.Common;
using ValteLin.AccessService;


namespace ValteLin.AccessWebUI.Components
{
    /// <summary>
    /// 顶部组件
    /// </summary>
    public partial class Head : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set on every request in Page_Init; not kept in view state.
        /// </summary>
        private int currentCityID;

        ValteLinCityService cityService = new ValteLinCityService();

        /// <summary>
        /// Read-only; holds a meaningful value only after Page_Init has run.
        /// </summary>
        public int CurrentCityID
        {
            get { return this.currentCityID; }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            if (ValteLinSession.IsUserLoggedIn)
            {
                this.ltlUserName.Text = Session["UserName"].ToString();
                pnlLogin.Visible = false;
                pnlAdmin.Visible = false;
                pnlUser.Visible = true;
            }
            // The admin check comes after the user check, so when both are logged in the admin
            // panel is the one left visible.
            if (ValteLinSession.IsAdminLoggedIn)
            {
                this.ltlAdminName.Text = Session["AdminName"].ToString();
                pnlUser.Visible = false;
                pnlLogin.Visible = false;
                pnlAdmin.Visible = true;
            }
            // A City value in the query overrides the cookie and is saved as the new default, so
            // later pages without the parameter stay on that city.
            if (Convert.ToString(Request.QueryString["City"]) != "" && Convert.ToString(Request.QueryString["City"]) != null)
            {
                ltlCurrentCity.Text = cityService.GetCityByID(Convert.ToInt32(PublicFunction.DESDecrypt(Request.QueryString["City"])));
                ValteLinSession.SaveDefaultCityCookie(Convert.ToInt32(PublicFunction.DESDecrypt(Request.QueryString["City"])));
                currentCityID = Convert.ToInt32(PublicFunction.DESDecrypt(Request.QueryString["City"]));
            }
            else
            {
                // A cookie value of 0 or less counts as no saved city.
                if (ValteLinSession.GetDefaultCityCookie() > 0)
                {
                    ltlCurrentCity.Text = cityService.GetCityByID(ValteLinSession.GetDefaultCityCookie());
                    ValteLinSession.SaveDefaultCityCookie(ValteLinSession.GetDefaultCityCookie());
                    currentCityID = ValteLinSession.GetDefaultCityCookie();
                }
                else
                {
                    ltlCurrentCity.Text = cityService.GetCityByID(ValteLinSystemInfo.DefaultCityID);
                    ValteLinSession.SaveDefaultCityCookie(ValteLinSystemInfo.DefaultCityID);
                    currentCityID = ValteLinSystemInfo.DefaultCityID;
                }
            }
        }

        /// <summary>
        /// 用户或管理员退出
        /// </summary>
        protected void lbtnLogoff_Click(object sender, EventArgs e)
        {
            // Both sessions are cleared, so one click logs out user and admin alike.
            ValteLinSession.DeleteUserSession();
            ValteLinSession.DeleteAdminSession();

            // After the deletes, both checks are expected to report logged out; the redirect to
            // the same URL then reruns Page_Init with the new session state.
            if (!ValteLinSession.IsUserLoggedIn && !ValteLinSession.IsAdminLoggedIn)
            {
                this.pnlLogin.Visible = true;
                this.pnlUser.Visible = false;
                this.pnlAdmin.Visible = false;
                Response.Redirect(Request.Url.ToString());
            }
        }
    }
}
