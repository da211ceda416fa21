/*
 * Handles customer accounts in C_User, reading through the vw_UserInfo view: registration, login,
 * password change and reset, activation, profile updates and remember-me tokens. Passwords pass
 * through PublicFunction.MD5 before being bound or compared. Several lookups use GetScalar on
 * select *, so they depend on the first column of a matched C_User row being the user ID, with 0
 * meaning no match.
 */
using System;
using System.Linq;
using ValteLin.Common;
using System.Data;

namespace ValteLin.AccessService
{
    public class ValteLinUserService : IValteLinUser
    {
        #region IValteLinUser 成员

        public int UserLogin(string userEmail, string userPwd)
        {
            DataTable dtResult = AccessHelper.GetDataSet("select * from vw_UserInfo where UserEmail=? and UserPwd=?",
                AccessHelper.CreateParameter("@UserEmail", userEmail), AccessHelper.CreateParameter("@UserPwd", PublicFunction.MD5(userPwd)));
            // Exactly one matching row is needed, and none or several return 0. An active user
            // with a positive ID gets the ID back, and anything else returns -1.
            if (dtResult.Rows.Count == 1)
            {
                if (Convert.ToInt32(dtResult.Rows[0]["UserID"]) > 0 && Convert.ToBoolean(dtResult.Rows[0]["IsActived"]))
                    return Convert.ToInt32(dtResult.Rows[0]["UserID"]);
                else if (Convert.ToInt32(dtResult.Rows[0]["UserID"]) > 0 && Convert.ToBoolean(dtResult.Rows[0]["IsActived"]) == false)
                    return -1;
                else
                    return -1;
            }
            else
                return 0;
        }

        public System.Data.DataTable GetUser(int userID)
        {
            DataTable dt = AccessHelper.GetDataSet("select * from vw_UserInfo where UserID="+userID);
            return dt;
        }

        /// <summary>
        ///  创建一个用户
        /// </summary>
        /// <returns>0-创建失败；1-创建成功，2-邮件地址已被使用</returns>
        public int CreateUser(string userEmail, string userPwd, string userName, int cityID)
        {
            //判断邮箱是否被使用
            int result = AccessHelper.GetScalar("select * from C_User where UserEmail=?", AccessHelper.CreateParameter("@UserEmail", userEmail));
            // A positive value means an account with this email exists, so 2 is returned before
            // any insert.
            if (result > 0)
                return 2;
            // Email, hashed password and name fill the three ? markers in that order, and cityID
            // is written into the text.
            result = AccessHelper.ExecuteCommand("insert into C_User(UserEmail, UserPwd, UserName, CityID) " +
                        "values(?,?,?," + cityID + ")",
                        AccessHelper.CreateParameter("@UserEmail", userEmail),
                        AccessHelper.CreateParameter("@UserPwd", PublicFunction.MD5(userPwd)),
                        AccessHelper.CreateParameter("@UserName", userName));
            if (result == 1)
                return 1;
            else
                return 0;
        }

        public bool IsUserEmailUsed(string userEmail)
        {
            //判断邮箱是否被使用
            int result = AccessHelper.GetScalar("select * from C_User where UserEmail=?", AccessHelper.CreateParameter("@UserEmail", userEmail));
            if (result > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <returns>0-旧密码错误；1-修改成功</returns>
        public int ChangePassword(int userID, string oldPwd, string newPwd)
        {
            //判断旧密码是否正确
            int result = AccessHelper.GetScalar("select * from C_User where UserID=" + userID + " and UserPwd='" + PublicFunction.MD5(oldPwd) + "'");
            // The first column must equal userID for the old password to count as correct, and no
            // match gives 0.
            if (userID == result)
            {
                // The update's row count is not checked, so 1 is returned even if the update
                // changed nothing or failed.
                AccessHelper.ExecuteCommand("update C_User set UserPwd='" + PublicFunction.MD5(newPwd) + "' where UserID=" + userID);
                return 1;
            }
            else
            { 
               
                return 0;
            }
        }

        /// <summary>
        /// 重设密码
        /// </summary>
        /// <returns>邮箱存在则返回新密码，否则返回null</returns>
        public string ResetPassword(string userEmail)
        {
            //判断邮箱是否存在
            int userID = AccessHelper.GetScalar("select * from C_User where UserEmail=?", AccessHelper.CreateParameter("@UserEmail", userEmail));
            if (userID > 0)
            {
                // "N" formats the GUID as 32 hex digits without hyphens, and the first 8 become
                // the new password. It is returned in plain text while only its hash is stored.
                string newPwd = Guid.NewGuid().ToString("N").Substring(0, 8);
                int result = AccessHelper.ExecuteCommand("update C_User set UserPwd='" + PublicFunction.MD5(newPwd) + "' where UserID=" + userID);
                // If the update does not change exactly one row, null is returned, just as for an
                // unknown email.
                if (result == 1)
                    return newPwd;
            }
            return null;
        }

        public bool ActiveUser(int userID)
        {
            int result = AccessHelper.ExecuteCommand("update C_User set IsActived=1 where UserID=" + userID);
            // True only when exactly one user row changed.
            if (result == 1)
                return true;
            else 
                return false;
        }

        public DataTable GetUserByEmailAndPwd(string userEmail, string userPwd)
        {
            DataTable dt = AccessHelper.GetDataSet("select * from vw_UserInfo where UserEmail=? and UserPwd=?",
                AccessHelper.CreateParameter("@UserEmail", userEmail), AccessHelper.CreateParameter("@UserPwd", PublicFunction.MD5(userPwd)));
            return dt;
        }

        public bool UpdateUserSetting(int userID, string userName, string userMobile)
        {
            // Name and mobile bind to the two markers in that order, and null values are stored as
            // empty strings.
            int result = AccessHelper.ExecuteCommand("update C_User set UserName=?, MobileNumber=? where UserID=" + userID,
                AccessHelper.CreateParameter("@UserName", userName), AccessHelper.CreateParameter("@MobileNumber", userMobile));
            if (result == 1)
                return true;
            else
                return false;
        }

        public bool UpdateUserMobile(int userID, string userMobile)
        {
            int result = AccessHelper.ExecuteCommand("update C_User set MobileNumber=? where UserID=" + userID,
                AccessHelper.CreateParameter("@MobileNumber", userMobile));
            if (result == 1)
                return true;
            else
                return false;
        }
        #endregion

        /// <summary>
        /// 为“下次自动登录”生成新的登录凭据，原凭据失效
        /// </summary>
        public string CreateLoginToken(int userID)
        {
            // A new 32-hex-digit token overwrites the stored one, so any earlier token stops
            // matching. The token is returned whatever the update's row count.
            string loginToken = Guid.NewGuid().ToString("N");
            AccessHelper.ExecuteCommand("update C_User set LoginToken=? where UserID=" + userID, AccessHelper.CreateParameter("@LoginToken", loginToken));
            return loginToken;
        }

        /// <summary>
        /// 按登录凭据取用户ID
        /// </summary>
        /// <returns>用户ID，凭据无效时为0</returns>
        public int GetUserIDByLoginToken(string loginToken)
        {
            // Returns 0 when no row holds the token. A null token is bound as an empty string.
            return AccessHelper.GetScalar("select UserID from C_User where LoginToken=?", AccessHelper.CreateParameter("@LoginToken", loginToken));
        }
    }
}
