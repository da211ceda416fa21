// 替身：Access 数据库引擎的 SQL 方言，改写为 SQLite 能执行的 SQL（见 OleDb.cs）。
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    /// <summary>
    /// Access SQL 改写
    /// </summary>
    internal static class JetSql
    {
        private static readonly Regex token = new Regex(
            @"'(?<text>[^']*)'|#(?<date>[^#']+)#|\bTop\s+(?<top>\d+)\s+|\bformat\((?<column>[\w\[\]]+),""yyyy-MM-dd""\)|\b(?<bool>Yes|No|True|False)\b",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// Top N 改为 LIMIT N；#日期# 与写成文字的日期时间改为 ISO 格式；Yes/No/True/False 改为 1/0；format(列,"yyyy-MM-dd") 改为 strftime
        /// </summary>
        public static string ToSqlite(string sql)
        {
            string limit = "";
            string result = token.Replace(sql, delegate(Match m)
            {
                DateTime date;
                if (m.Groups["date"].Success)
                {
                    // Access reads #m/d/y# literals in US order in any locale; here the current
                    // culture decides the order.
                    return Iso(DateTime.Parse(m.Groups["date"].Value, CultureInfo.CurrentCulture));
                }
                if (m.Groups["top"].Success)
                {
                    // Access TOP N also keeps rows tied with the Nth row; the LIMIT N added here
                    // stops at exactly N.
                    limit = " LIMIT " + m.Groups["top"].Value;
                    return "";
                }
                if (m.Groups["column"].Success)
                {
                    return "strftime('%Y-%m-%d'," + m.Groups["column"].Value + ")";
                }
                if (m.Groups["bool"].Success)
                {
                    string word = m.Value.ToLowerInvariant();
                    return word == "yes" || word == "true" ? "1" : "0";
                }
                string text = m.Groups["text"].Value;
                if (text.Contains(":") && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                {
                    return Iso(date);
                }
                return m.Value;
            });
            return result + limit;
        }

        private static string Iso(DateTime date)
        {
            return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }
    }
}
