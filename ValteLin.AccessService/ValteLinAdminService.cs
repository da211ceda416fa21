/*
 * Manages administrator accounts in S_Admin through AccessHelper: creation with a name check,
 * login, lookup, password change and flag update. Passwords are stored and compared as
 * PublicFunction.MD5 output, so every method that checks or writes a password hashes the plain
 * text first.
 */
using System;
using System.Linq;
using ValteLin.Common;
using System.Data;

namespace ValteLin.AccessService
{
    public class ValteLinAdminService : IValteLinAdmin
    {

        #region IValteLinAdmin 成员

        /// <summary>
        ///  创建一个管理员
        /// </summary>
        /// <returns>0-创建失败；1-创建成功，2-用户名已被使用</returns>
        public int CreateAdmin(string adminName, string adminPwd, int flag)
        {
            //判断用户名是否被使用
            int result = AccessHelper.GetScalar("select * from S_Admin where AdminName=?", AccessHelper.CreateParameter("@AdminName", adminName));
            // GetScalar on select * returns the first column of the first matching row, or 0 when
            // none exists. Any positive value therefore means the name is taken.
            if (result > 0)
                return 2;
            // Only the name and hashed password bind to the ? markers, and flag is written into
            // the SQL text. Any result other than one inserted row, including 0 from a swallowed
            // error, is reported as 0.
            result = AccessHelper.ExecuteCommand("insert into S_Admin(AdminName, AdminPwd, Flag) " +
                        "values(?,?,"+flag+")",
                        AccessHelper.CreateParameter("@AdminName", adminName),
                        AccessHelper.CreateParameter("@AdminPwd", PublicFunction.MD5(adminPwd)));
            if (result == 1)
                return 1;
            else
                return 0;
        }

        public int AdminLogin(string adminName, string adminPwd)
        {
            DataTable dt = AccessHelper.GetDataSet("select * from S_Admin where AdminName=? and AdminPwd=?",
                AccessHelper.CreateParameter("@AdminName", adminName), AccessHelper.CreateParameter("@AdminPwd", PublicFunction.MD5(adminPwd)));
            // Exactly one matching row is required, so zero or several rows return 0. With one
            // row, an active account with a positive AdminID returns that ID, and every other case
            // returns -1.
            if (dt.Rows.Count == 1)
            {
                if (Convert.ToInt32(dt.Rows[0]["AdminID"]) > 0 && Convert.ToBoolean(dt.Rows[0]["IsActived"]))
                    return Convert.ToInt32(dt.Rows[0]["AdminID"]);
                else if (Convert.ToInt32(dt.Rows[0]["AdminID"]) > 0 && Convert.ToBoolean(dt.Rows[0]["IsActived"]) == false)
                    return -1;
                else
                    return -1;
            }
            else
                return 0;
        }

        public DataTable GetAdmin(int adminID)
        {
            DataTable dt = AccessHelper.GetDataSet("select * from S_Admin where AdminID=" + adminID);
            return dt;
        }

        public bool IsAdminNameUsed(string adminName)
        {
            //判断用户名是否被使用
            int result = AccessHelper.GetScalar("select * from S_Admin where AdminName=?", AccessHelper.CreateParameter("@AdminName", adminName));
            if (result > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <returns>0-旧密码错误；1-修改成功；-1-修改失败</returns>
        public int ChangeAdminPassword(int adminID, string oldPwd, string newPwd)
        {
            //判断旧密码是否正确
            int result = AccessHelper.GetScalar("select * from S_Admin where AdminID=" + adminID + " and AdminPwd='" + PublicFunction.MD5(oldPwd) + "'");
            // GetScalar reads the first column of the row matching both the ID and the old hash.
            // The equality holds only when that column is the ID. No match gives 0, which leads to
            // the 0 result.
            if (adminID == result)
            {
                int i = AccessHelper.ExecuteCommand("update S_Admin set AdminPwd='" + PublicFunction.MD5(newPwd) + "' where AdminID=" + adminID);
                // Returns 1 only when exactly one row was updated, and -1 otherwise.
                return (i == 1) ? 1 : -1;
            }
            else
            {
                return 0;
            }
        }

        public bool UpdateAdminFlag(int adminID, int flag)
        {
            int result = AccessHelper.ExecuteCommand("update S_Admin set Flag=" + flag + " where AdminID=" + adminID);
            // True only when exactly one admin row changed.
            if (result == 1)
                return true;
            else
                return false;
        }

        #endregion
    }
}
