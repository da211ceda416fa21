using System;

namespace ValteLin.Common
{
    /// <summary>
    /// Contract for administrator accounts. Most members report results as int status codes rather
    /// than throwing, so callers must check the value: CreateAdmin gives a positive ID on success,
    /// and AdminLogin gives 1 only on success. GetAdmin returns a DataTable read by column index,
    /// so its column order (name, password, flag) must stay fixed.
    /// </summary>
    public interface IValteLinAdmin
    {
        #region Action

        /// <summary>
        /// 创建新管理员账号
        /// </summary>
        /// <param name="adminName">管理员登录名</param>
        /// <param name="adminPwd">登录密码</param>
        /// <param name="flag">权限标识</param>
        /// <returns>返回新创建管理员ID, 正值为成功, -1为邮件已被注册, 负值为失败</returns>
        int CreateAdmin(string adminName, string adminPwd, int flag);

        /// <summary>
        /// 管理员邮箱密码登录
        /// </summary>
        /// <param name="adminName">管理员登录名</param>
        /// <param name="adminPwd">登录密码</param>
        /// <returns>返回 1:成功, 0:登录邮件和密码不匹配, -1:登录邮件不存在, -2:账号被冻结, 其余为失败 </returns>
        int AdminLogin(string adminName, string adminPwd);

        /// <summary>
        /// 获取管理员资料
        /// </summary>
        /// <param name="adminID">管理ID</param>
        /// <returns>列表中列依次为:
        /// 0-adminName, 1-adminPassword, 2-adminFlag
        /// </returns>
        System.Data.DataTable GetAdmin(int adminID);

        /// <summary>
        /// 管理员账号是否为重复
        /// </summary>
        /// <param name="adminName">管理员账号</param>
        /// <returns>重复返回True，失败与没找到记录都返回False</returns>
        bool IsAdminNameUsed(string adminName);

        /// <summary>
        /// 修改登录密码
        /// </summary>
        /// <param name="adminID">管理员ID</param>
        /// <param name="oldPwd">旧登录密码</param>
        /// <param name="newPwd">新登录密码</param>
        /// <returns>1为成功,0为旧密码输入错误,-1为失败 -2为原始密码为空</returns>
        int ChangeAdminPassword(int adminID, string oldPwd, string newPwd);

        /// <summary>
        /// 修改管理员权限标识
        /// </summary>
        /// <param name="adminID">管理员ID</param>
        /// <param name="flag">权限标识</param>
        /// <returns>成功返回True，失败或没找到则返回False</returns>
        bool UpdateAdminFlag(int adminID, int flag);
        #endregion
    }
}
