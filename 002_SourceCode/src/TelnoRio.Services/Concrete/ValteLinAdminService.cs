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
            if (result > 0)
                return 2;
            result = AccessHelper.ExecuteCommand("insert into C_Admin(AdminName, AdminPwd, Flag) " +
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
            throw new NotSupportedException();
        }

        public int ChangeAdminPassword(int adminID, string oldPwd, string newPwd)
        {
            throw new NotSupportedException();
        }

        public bool UpdateAdminFlag(int adminID, int flag)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
