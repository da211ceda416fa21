using System;
using System.Data;

namespace ValteLin.Common
{
    /// <summary>
    /// ValteLin用户接口定义
    /// </summary>
    public interface IValteLinUser
    {
        #region 用户数据操作规则定义



        #region Action

        /// <summary>
        /// 用户邮箱密码登录
        /// </summary>
        /// <param name="userEmail">登录邮箱</param>
        /// <param name="userPwd">登录密码</param>
        /// <returns>返回 1:成功, 0:登录邮件和密码不匹配, -1:登录邮件不存在, -2:账号被冻结, 其余为失败 </returns>
        int UserLogin(string userEmail, string userPwd);

        /// <summary>
        /// 获取用户资料
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>列表中列依次为:
        /// 0-userID, 1-userEmail, 2-userPassword, 3-userName,4-userCity, 5-userValue, 6-userFlag, 7-userMobile, 
        /// 8-regsiterDate, 9-lastVisitDate, 10-loginCount
        /// </returns>
        System.Data.DataTable GetUser(int userID);

        /// <summary>
        /// 创建新用户
        /// </summary>
        /// <param name="userEmail">邮箱地址</param>
        /// <param name="userPwd">登录密码</param>
        /// <param name="userName">称呼</param>
        /// <param name="cityID">城市ID</param>
        /// <returns>返回userID, 正值为成功, -1为邮件已被注册, 负值为失败</returns>
        int CreateUser(string userEmail, string userPwd, string userName, int cityID);

        /// <summary>
        /// 用户邮箱是否为重复
        /// </summary>
        /// <param name="userEmail">用户名</param>
        /// <returns>重复返回True，失败与没找到记录都返回False</returns>
        bool IsUserEmailUsed(string userEmail);

        /// <summary>
        /// 修改登录密码
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="oldPwd">旧登录密码</param>
        /// <param name="newPwd">新登录密码</param>
        /// <returns>1为成功,0为旧密码输入错误,-1为失败 -2为原始密码为空</returns>
        int ChangePassword(int userID, string oldPwd, string newPwd);

        /// <summary>
        /// 检查邮箱是否存在
        /// </summary>
        /// <returns>如果找到记录且找到，返回新密码。否则,都返回null</returns>
        string ResetPassword(string userEmail);

        /// <summary>
        /// 激活账户
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>成功返回True，不成功返回False</returns>
        bool ActiveUser(int userID);

        /// <summary>
        /// 根据Email和Password获取该用户
        /// </summary>
        /// <param name="userEmail">Email</param>
        /// <param name="userPwd">Password</param>
        /// <returns>返回User信息</returns>
        DataTable GetUserByEmailAndPwd(string userEmail, string userPwd);

        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="userName">用户姓名</param>
        /// <param name="userMobile">用户手机</param>
        /// <returns>返回True/False</returns>
        bool UpdateUserSetting(int userID, string userName, string userMobile);

        /// <summary>
        /// Takes only the mobile number, while UpdateUserSetting takes name and mobile together.
        /// The bool result cannot say why an update failed, so a missing user and an error look the
        /// same. The stored value is the one GetUser returns in column 7, userMobile.
        /// </summary>
        bool UpdateUserMobile(int userID, string userMobile);
        #endregion

        #endregion
    }
}
