// 替身：Access 数据库引擎下的 AccessDataSource。Mono 的 AccessDataSource 直接 new OleDbConnection，
// web.config 的 tagMapping 把标记中的 AccessDataSource 换成此类，经 OleDbFactory 读同一个数据库（见 OleDb.cs）。
using System.Data.Common;
using System.Web;
using System.Web.UI.WebControls;

namespace System.Data.OleDb
{
    /// <summary>
    /// 读 DataFile 所指数据库的数据源控件
    /// </summary>
    public class JetAccessDataSource : AccessDataSource
    {
        public override string ConnectionString
        {
            get { return "Data Source=" + HttpContext.Current.Server.MapPath(DataFile); }
            set { }
        }

        protected override DbProviderFactory GetDbProviderFactory()
        {
            return OleDbFactory.Instance;
        }

        protected override SqlDataSourceView CreateDataSourceView(string viewName)
        {
            return new SqlDataSourceView(this, viewName, Context);
        }
    }
}
