/*
 * Caches the first row of S_SystemInfo in a static DataTable and exposes its columns as typed
 * static properties. The table loads when the class is first used and is replaced only by
 * ReloadSystemInfo, so database edits are not seen until that call.
 */
using System;
using System.Linq;
using System.Data;

namespace ValteLin.AccessService
{
    /// <summary>
    /// The field initializer runs during type initialization through AccessHelper.Connection, so it
    /// needs an active HttpContext. If it throws, the type fails to initialize and later uses of
    /// the class fail as well.
    /// </summary>
    public static class ValteLinSystemInfo
    {
        /// <summary>
        /// 系统信息
        /// </summary>
        private static DataTable dtSysInfo = AccessHelper.GetDataSet("select Top 1 * from S_SystemInfo");

        /// <summary>
        /// 重新加载系统配置信息
        /// </summary>
        public static void ReloadSystemInfo()
        {
            // Swaps the reference in a single assignment, so readers see either the old table or
            // the new one.
            dtSysInfo = AccessHelper.GetDataSet("select Top 1 * from S_SystemInfo");
        }

        /// <summary>
        /// 网站名称
        /// </summary>
        public static string SiteName
        {
            // Every property reads Rows[0], so an empty S_SystemInfo makes each getter throw.
            get { return dtSysInfo.Rows[0]["SiteName"].ToString(); }
        }

        /// <summary>
        /// 网站域名
        /// </summary>
        public static string SiteDomain
        {
            get { return dtSysInfo.Rows[0]["SiteDomain"].ToString(); }
        }

        /// <summary>
        /// 联系人邮箱
        /// </summary>
        public static string ContactEmail
        {
            get { return dtSysInfo.Rows[0]["ContactEmail"].ToString(); }
        }

        /// <summary>
        /// 备案号
        /// </summary>
        public static string BeianNumber
        {
            get { return dtSysInfo.Rows[0]["BeianNumber"].ToString(); }
        }

        /// <summary>
        /// 默认城市ID
        /// </summary>
        public static int DefaultCityID
        {
            // A DBNull in DefaultCityID throws from Convert.ToInt32 instead of giving 0.
            get { return Convert.ToInt32(dtSysInfo.Rows[0]["DefaultCityID"]); }
        }

        /// <summary>
        /// 激活邮件地址
        /// </summary>
        public static string ActiveEmailAddress
        {
            get { return dtSysInfo.Rows[0]["ActiveEmailAddress"].ToString(); }
        }

        /// <summary>
        /// 激活邮件SMTP服务器
        /// </summary>
        public static string ActiveEmailSMTP
        {
            get { return dtSysInfo.Rows[0]["ActiveEmailSMTP"].ToString(); }
        }

        /// <summary>
        /// 激活邮件端口
        /// </summary>
        public static string ActiveEmailPort
        {
            get { return dtSysInfo.Rows[0]["ActiveEmailPort"].ToString(); }
        }

        /// <summary>
        /// 激活邮件密码
        /// </summary>
        public static string ActiveEmailPassword
        {
            get { return dtSysInfo.Rows[0]["ActiveEmailPassword"].ToString(); }
        }

        /// <summary>
        /// 是否需要邮件激活
        /// </summary>
        public static bool IsNeedEmailActive
        {
            // The value is converted through its string form, so only text bool.Parse accepts
            // works, such as True or false. A DBNull becomes an empty string and throws.
            get { return Convert.ToBoolean(dtSysInfo.Rows[0]["IsNeedEmailActive"].ToString()); }
        }
    }
}
