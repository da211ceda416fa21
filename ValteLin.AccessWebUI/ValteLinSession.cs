/*
 * Keeps user and admin login state in ASP.NET session and in one site-wide cookie. Logins go
 * through the user or admin service, and on success the account row is copied into a fixed set of
 * session keys. IsUserLoggedIn and IsAdminLoggedIn count someone as logged in only when every key
 * of their set is non-null. The cookie, named by the site domain plus ValteLinUserStatus, holds
 * both the remember-me values and the chosen city, and each save reuses the incoming cookie so the
 * other part is kept. The inviting user's ID is held in session only.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ValteLin.AccessService;
using ValteLin.Common;
using System.Data;

namespace ValteLin.AccessWebUI
{
    public static class ValteLinSession
    {

        /// <summary>
        /// Computed on every read, so the answer can change within one request after
        /// CreateUserSession or DeleteUserSession.
        /// </summary>
        public static bool IsUserLoggedIn
        {
            get
            {
                return GetIsUserLoggedIn();
            }
        }

        /// <summary>
        /// Returns the UserID on success, -1 when the service returned -1, and 0 for any other
        /// non-positive result; for example, a service result of -2 gives 0. When isRememberMe is
        /// true, the cookie gets a login token from the service and not the password.
        /// </summary>
        public static int CreateUserSession(string userEmail, string userPwd, bool isRememberMe)
        {
            ValteLinUserService userApp=new ValteLinUserService();
            int UserID = userApp.UserLogin(userEmail, userPwd);
            if (UserID > 0)
            {
                DataTable user=userApp.GetUser(UserID);
                if (isRememberMe == true)
                {
                    SaveLoginCookie(Convert.ToInt32(user.Rows[0]["UserID"]), user.Rows[0]["UserEmail"].ToString(), userApp.CreateLoginToken(UserID), user.Rows[0]["UserName"].ToString(), Convert.ToInt32(user.Rows[0]["CityID"]), user.Rows[0]["CityName"].ToString());
                }

                // Every value is stored as a string, so readers convert back, for example with
                // Convert.ToInt32 on UserID.
                HttpContext.Current.Session["UserID"] = user.Rows[0]["UserID"].ToString();
                HttpContext.Current.Session["UserEmail"] = user.Rows[0]["UserEmail"].ToString();
                HttpContext.Current.Session["UserPwd"] = user.Rows[0]["UserPwd"].ToString();
                HttpContext.Current.Session["UserName"] = user.Rows[0]["UserName"].ToString();
                HttpContext.Current.Session["CityID"] = user.Rows[0]["CityID"].ToString();
                HttpContext.Current.Session["CityName"] = user.Rows[0]["CityName"].ToString();

                return UserID;
            }
            else
            {
                return (UserID == -1) ? -1 : 0;
            }
        }

        /// <summary>
        /// Reloads all six user keys from the database for the session's UserID. When UserID is
        /// missing or not positive it returns false without touching the session, because
        /// Convert.ToInt32 of a null session value is 0.
        /// </summary>
        public static bool UpdateCurrentUserSession()
        {
            ValteLinUserService userApp = new ValteLinUserService();
            if (Convert.ToInt32(HttpContext.Current.Session["UserID"]) > 0)
            {
                DataTable user = userApp.GetUser(Convert.ToInt32(HttpContext.Current.Session["UserID"]));

                HttpContext.Current.Session["UserID"] = user.Rows[0]["UserID"].ToString();
                HttpContext.Current.Session["UserEmail"] = user.Rows[0]["UserEmail"].ToString();
                HttpContext.Current.Session["UserPwd"] = user.Rows[0]["UserPwd"].ToString();
                HttpContext.Current.Session["UserName"] = user.Rows[0]["UserName"].ToString();
                HttpContext.Current.Session["CityID"] = user.Rows[0]["CityID"].ToString();
                HttpContext.Current.Session["CityName"] = user.Rows[0]["CityName"].ToString();

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the six user keys and the remember-me cookie values only when UserID is set, and
        /// always returns true.
        /// </summary>
        public static bool DeleteUserSession()
        {
            if (HttpContext.Current.Session["UserID"] != null)
            {
                HttpContext.Current.Session["UserID"] = null;
                HttpContext.Current.Session["UserEmail"] = null;
                HttpContext.Current.Session["UserPwd"] = null;
                HttpContext.Current.Session["UserName"] = null;
                HttpContext.Current.Session["CityID"] = null;
                HttpContext.Current.Session["CityName"] = null;

                // Removing values from the request cookie and adding it to the response resends
                // the cookie without the login fields but keeps CurrentCityID. A cookie read from
                // a request carries no expiry, so the browser keeps the reissued one only for its
                // session.
                HttpCookie cookies = HttpContext.Current.Request.Cookies[ValteLinSystemInfo.SiteDomain + "ValteLinUserStatus"];
                if (cookies != null)
                {
                    cookies.Values.Remove("ValteLinUserStatus_UserID");
                    cookies.Values.Remove("ValteLinUserStatus_UserEmail");
                    cookies.Values.Remove("ValteLinUserStatus_LoginToken");
                    cookies.Values.Remove("ValteLinUserStatus_UserUserName");
                    cookies.Values.Remove("ValteLinUserStatus_CityID");
                    cookies.Values.Remove("ValteLinUserStatus_CityName");
                    HttpContext.Current.Response.Cookies.Add(cookies);
                }
            }

            return true;
        }

        /// <summary>
        /// All six keys must be non-null. A session that is only partly filled, such as after
        /// LoadLoginCookie has set UserID but before UpdateCurrentUserSession fills the rest,
        /// counts as logged out.
        /// </summary>
        private static bool GetIsUserLoggedIn()
        {
            if (HttpContext.Current.Session["UserID"] != null && HttpContext.Current.Session["UserEmail"] != null && HttpContext.Current.Session["UserPwd"] != null && HttpContext.Current.Session["UserName"] != null && HttpContext.Current.Session["CityID"] != null && HttpContext.Current.Session["CityName"] != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 保存“下次自动登录”的Cookie，其中带登录凭据而不带密码
        /// </summary>
        public static bool SaveLoginCookie(int userID, string userEmail, string loginToken, string userName, int cityID, string cityName)
        {
            // Reuses the incoming cookie when there is one, so CurrentCityID survives. Remove
            // before Add keeps one value per key, because Add on the values collection would
            // otherwise append a second value.
            HttpCookie cookies;
            if (HttpContext.Current.Request.Cookies[ValteLinSystemInfo.SiteDomain + "ValteLinUserStatus"] != null)
            {
                cookies = HttpContext.Current.Request.Cookies[ValteLinSystemInfo.SiteDomain + "ValteLinUserStatus"];
            }
            else
            {
                cookies = new HttpCookie(ValteLinSystemInfo.SiteDomain + "ValteLinUserStatus");
            }

            cookies.Values.Remove("ValteLinUserStatus_UserID");
            cookies.Values.Remove("ValteLinUserStatus_UserEmail");
            cookies.Values.Remove("ValteLinUserStatus_LoginToken");
            cookies.Values.Remove("ValteLinUserStatus_UserUserName");
            cookies.Values.Remove("ValteLinUserStatus_CityID");
            cookies.Values.Remove("ValteLinUserStatus_CityName");

            cookies.Values.Add("ValteLinUserStatus_UserID", userID.ToString());
            cookies.Values.Add("ValteLinUserStatus_UserEmail", userEmail.ToString());
            cookies.Values.Add("ValteLinUserStatus_LoginToken", loginToken);
            cookies.Values.Add("ValteLinUserStatus_UserUserName", userName.ToString());
            cookies.Values.Add("ValteLinUserStatus_CityID", cityID.ToString());
            cookies.Values.Add("ValteLinUserStatus_CityName", cityName.ToString());
            // Every save moves the expiry to 30 days after the server's local time.
            cookies.Expires = DateTime.Now.AddDays(30);
            HttpContext.Current.Response.AppendCookie(cookies);

            return true;
        }

        /// <summary>
        /// 载入“下次自动登录”：Cookie中的登录凭据有效时，按数据库中的用户信息建立会话
        /// </summary>
        public static bool LoadLoginCookie()
        {
            // The user is looked up by the stored login token, and only when the cookie holds a
            // UserID value. The cookie's UserID itself is not used in the lookup.
            HttpCookie cookies = HttpContext.Current.Request.Cookies[ValteLinSystemInfo.SiteDomain + "ValteLinUserStatus"];
            int userID = 0;

            if (cookies != null && cookies.Values["ValteLinUserStatus_UserID"] != null)
            {
                userID = new ValteLinUserService().GetUserIDByLoginToken(cookies.Values["ValteLinUserStatus_LoginToken"]);
            }
            // A service result of 0 or less creates no session. On success only UserID is set
            // here, and UpdateCurrentUserSession fills the other keys from the database and
            // supplies the return value.
            if (userID > 0)
            {
                HttpContext.Current.Session["UserID"] = userID.ToString();
                return UpdateCurrentUserSession();
            }
            else return false;
        }

        /// <summary>
        /// Writes only CurrentCityID into the shared cookie and keeps any remember-me values
        /// already in it.
        /// </summary>
        public static bool SaveDefaultCityCookie(int cityID)
        {
            HttpCookie cookies;
            if (HttpContext.Current.Request.Cookies[ValteLinSystemInfo.SiteDomain + "ValteLinUserStatus"] != null)
            {
                cookies = HttpContext.Current.Request.Cookies[ValteLinSystemInfo.SiteDomain + "ValteLinUserStatus"];
            }
            else
            {
                cookies = new HttpCookie(ValteLinSystemInfo.SiteDomain + "ValteLinUserStatus");
            }

            cookies.Values.Remove("ValteLinUserStatus_CurrentCityID");

            cookies.Values.Add("ValteLinUserStatus_CurrentCityID", cityID.ToString());
            cookies.Expires = DateTime.Now.AddDays(30);
            HttpContext.Current.Response.AppendCookie(cookies);

            return true;
        }

        /// <summary>
        /// Also caches the cookie's city in Session["CurrentCityID"]. An absent cookie returns
        /// ValteLinSystemInfo.DefaultCityID. An absent value stores null, and Convert.ToString of
        /// that null object gives an empty string, so the default is returned.
        /// </summary>
        public static int GetDefaultCityCookie()
        {
            HttpCookie cookies = HttpContext.Current.Request.Cookies[ValteLinSystemInfo.SiteDomain + "ValteLinUserStatus"];

            if (cookies != null)
            {
                HttpContext.Current.Session["CurrentCityID"] = Convert.ToString(cookies.Values["ValteLinUserStatus_CurrentCityID"]);
                string tempString=Convert.ToString(HttpContext.Current.Session["CurrentCityID"]);
                if (tempString == "")
                {
                    return ValteLinSystemInfo.DefaultCityID;
                }
                return Convert.ToInt32(HttpContext.Current.Session["CurrentCityID"].ToString());
            }
            else return ValteLinSystemInfo.DefaultCityID;
        }

        /// <summary>
        /// Returns its argument so a caller can store it and use it in one expression.
        /// </summary>
        public static int SaveInviteUserID(int userID)
        {
            HttpContext.Current.Session["InviteUserID"] = userID;
            return userID;
        }

        /// <summary>
        /// Returns 0 when no inviter was saved, since Convert.ToInt32 of null is 0.
        /// </summary>
        public static int GetInviteUserID()
        {
            return Convert.ToInt32(HttpContext.Current.Session["InviteUserID"]);
        }

        //Admin
        public static bool IsAdminLoggedIn
        {
            get
            {
                return GetIsAdminLoggedIn();
            }
        }

        /// <summary>
        /// Mirrors CreateUserSession for admins: four session keys and the same -1 or 0 mapping on
        /// failure, but no cookie.
        /// </summary>
        public static int CreateAdminSession(string adminName, string adminPwd)
        {
            ValteLinAdminService adminApp = new ValteLinAdminService();
            int AdminID = adminApp.AdminLogin(adminName, adminPwd);
            if (AdminID > 0)
            {
                DataTable admin = adminApp.GetAdmin(AdminID);
                HttpContext.Current.Session["AdminID"] = admin.Rows[0]["AdminID"].ToString();
                HttpContext.Current.Session["AdminName"] = admin.Rows[0]["AdminName"].ToString();
                HttpContext.Current.Session["AdminPwd"] = admin.Rows[0]["AdminPwd"].ToString();
                HttpContext.Current.Session["Flag"] = admin.Rows[0]["Flag"].ToString();

                return AdminID;
            }
            else
            {
                return (AdminID == -1) ? -1 : 0;
            }
        }

        /// <summary>
        /// Clears the four admin keys only when AdminID is set, never touches the cookie, and
        /// always returns true.
        /// </summary>
        public static bool DeleteAdminSession()
        {
            if (HttpContext.Current.Session["AdminID"] != null)
            {
                HttpContext.Current.Session["AdminID"] = null;
                HttpContext.Current.Session["AdminName"] = null;
                HttpContext.Current.Session["AdminPwd"] = null;
                HttpContext.Current.Session["Flag"] = null;
            }

            return true;
        }

        /// <summary>
        /// All four admin keys must be non-null for an admin to count as logged in.
        /// </summary>
        private static bool GetIsAdminLoggedIn()
        {
            if (HttpContext.Current.Session["AdminID"] != null && HttpContext.Current.Session["AdminName"] != null && HttpContext.Current.Session["AdminPwd"] != null && HttpContext.Current.Session["Flag"] != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
