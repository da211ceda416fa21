/*
 * Starts the site once for every test class in the "Site" collection. It deletes the ValteLin.mdb
 * files so the site begins with a new database, picks a free port, launches the project's run
 * script with bash and waits until the home page answers. The paths and URL it keeps let tests
 * make browsers, read delivered mail and query the database directly; Dispose stops the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

namespace ValteLin.Tests
{
    /// <summary>
    /// 用项目自己的启动命令（./run）在空闲端口上、以新建的数据库启动网站，测试结束后停止。
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        private readonly Process site;

        public SiteFixture()
        {
            Root = FindRoot();
            WebRoot = Path.Combine(Root, "ValteLin.AccessWebUI");
            foreach (string file in Directory.GetFiles(Path.Combine(WebRoot, "App_Data"), "ValteLin.mdb*"))
            {
                File.Delete(file);
            }

            // Binding port 0 makes the system choose a free port, which is released at once for
            // the site to take.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://localhost:" + port;
            MailDir = Path.Combine(Root, ".run", port.ToString(), "mail");

            ProcessStartInfo start = new ProcessStartInfo("bash", "run")
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["PORT"] = port.ToString();
            site = Process.Start(start);
            // Output and errors are redirected and read into empty handlers, so the child never
            // blocks on a full pipe.
            site.OutputDataReceived += delegate { };
            site.ErrorDataReceived += delegate { };
            site.BeginOutputReadLine();
            site.BeginErrorReadLine();

            DateTime until = DateTime.Now.AddMinutes(5);
            while (true)
            {
                try
                {
                    new Browser(BaseUrl).Get("/");
                    break;
                }
                catch (Exception) when (DateTime.Now < until && !site.HasExited)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        public string Root { get; private set; }

        /// <summary>项目根目录（ValteLin.sln 所在）</summary>
        public static string FindRoot()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "ValteLin.sln")))
            {
                // The trailing slash is trimmed so GetDirectoryName returns the parent and not the
                // same folder.
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            return root;
        }

        public string WebRoot { get; private set; }

        public string BaseUrl { get; private set; }

        public string MailDir { get; private set; }

        /// <summary>在网站的数据库中查询一个值</summary>
        public object Scalar(string sql)
        {
            // Opens the site's database file with SQLite on each call, so it sees what the running
            // site has written.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(WebRoot, "App_Data", "ValteLin.mdb")))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        public Browser NewBrowser()
        {
            return new Browser(BaseUrl);
        }

        public void Dispose()
        {
            // Sends SIGTERM through kill, then waits up to 30 seconds for the site to exit.
            Process.Start("kill", "-TERM " + site.Id).WaitForExit();
            site.WaitForExit(30000);
        }
    }

    /// <summary>
    /// Ties SiteFixture to the "Site" collection: its classes share one site process, and their
    /// tests do not run in parallel.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }
}
