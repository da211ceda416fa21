// 替身：Access 数据库引擎（Jet，经 System.Data.OleDb 访问）。Linux 上没有 Jet，Mono 的 System.Data.OleDb 只会抛出异常。
// 这些同名类编译进 ValteLin.AccessService，AccessHelper 不改一行就绑定到它们；
// 它们把代码写的 Access SQL 改写成 SQLite 的写法（JetSql），交给 Mono.Data.Sqlite 执行。
// 连接串中 Data Source 指的数据库文件不存在时，用它旁边同名的 .sql 脚本创建。
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// 数据库连接
    /// </summary>
    public class OleDbConnection : DbConnection
    {
        private static readonly object createLock = new object();
        private readonly SqliteConnection inner = new SqliteConnection();

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString { get; set; }

        public override string Database
        {
            get { return ""; }
        }

        /// <summary>
        /// 数据库文件
        /// </summary>
        public override string DataSource
        {
            get { return new DbConnectionStringBuilder { ConnectionString = ConnectionString }["Data Source"].ToString(); }
        }

        public override string ServerVersion
        {
            // Reports the SQLite engine's version rather than a Jet provider version.
            get { return inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return inner.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Close()
        {
            inner.Close();
        }

        /// <summary>
        /// In the OleDb class, opening a missing file fails; here the database is built from the
        /// .sql script beside it, and any Provider key in the connection string is ignored.
        /// </summary>
        public override void Open()
        {
            string file = DataSource;
            lock (createLock)
            {
                if (!File.Exists(file))
                {
                    //用同名的 .sql 脚本建库
                    string creating = file + ".creating";
                    File.Delete(creating);
                    using (SqliteConnection create = new SqliteConnection("Data Source=" + creating))
                    {
                        create.Open();
                        using (SqliteCommand script = new SqliteCommand(File.ReadAllText(Path.ChangeExtension(file, ".sql")), create))
                        {
                            script.ExecuteNonQuery();
                        }
                    }
                    File.Move(creating, file);
                }
            }
            inner.ConnectionString = "Data Source=" + file + ";Default Timeout=30";
            inner.Open();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand(null, this);
        }
    }

    /// <summary>
    /// SQL 命令，执行前把 Access SQL 改写为 SQLite SQL
    /// </summary>
    public class OleDbCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private readonly OleDbParameterCollection parameters;
        private OleDbConnection connection;

        public OleDbCommand()
        {
            parameters = new OleDbParameterCollection(inner.Parameters);
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this()
        {
            CommandText = cmdText;
            this.connection = connection;
        }

        public new OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public override string CommandText { get; set; }

        /// <summary>
        /// Starts at 0 and is never passed to SQLite, unlike OleDbCommand, whose default is 30
        /// seconds.
        /// </summary>
        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return inner.Parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
            inner.Cancel();
        }

        /// <summary>
        /// Does nothing, whereas OleDbCommand.Prepare throws when the connection is not open.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            return Translated().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Translated().ExecuteScalar();
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Translated().ExecuteReader(behavior));
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Translated().ExecuteReader(behavior);
        }

        private SqliteCommand Translated()
        {
            inner.Connection = connection.Inner;
            inner.CommandText = JetSql.ToSqlite(CommandText);
            return inner;
        }
    }

    /// <summary>
    /// 参数：OleDb 按位置绑定 ?，参数名不起作用
    /// </summary>
    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; private set; }

        public object Value { get; private set; }
    }

    /// <summary>
    /// 参数集合
    /// </summary>
    public class OleDbParameterCollection
    {
        private readonly SqliteParameterCollection inner;

        internal OleDbParameterCollection(SqliteParameterCollection inner)
        {
            this.inner = inner;
        }

        public void AddRange(OleDbParameter[] values)
        {
            foreach (OleDbParameter value in values)
            {
                inner.Add(new SqliteParameter { Value = value.Value });
            }
        }
    }

    /// <summary>
    /// 数据适配器
    /// </summary>
    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }

    /// <summary>
    /// 提供程序工厂，供 AccessDataSource 使用
    /// </summary>
    public class OleDbFactory : DbProviderFactory
    {
        public static readonly OleDbFactory Instance = new OleDbFactory();

        public override DbConnection CreateConnection()
        {
            return new OleDbConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new OleDbCommand();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new OleDbDataAdapter();
        }
    }
}
