/*
 * Calls the admin, order and card services directly inside an ASP.NET application host that runs
 * on a temporary copy of the site's web.config, database script and bin folder. Host builds that
 * copy once for the class and creates the host. ServiceHost lives in the host's application
 * domain, and each of its methods sets a new HttpContext before constructing a service. AtOnce
 * starts many calls behind a barrier, so the tests can check that concurrent order creation keeps
 * IDs apart and that a card is paid only once.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using ValteLin.AccessService;
using Xunit;

namespace ValteLin.Tests
{
    /// <summary>
    /// 没有页面调用的管理员服务，及页面上难以同时做到的订单与礼品卡操作：在网站根目录的副本上启动 ASP.NET 宿主，在其中调用（AccessHelper 读 web.config，经 HttpContext 映射数据库路径）
    /// </summary>
    [Collection("Site")]
    public class ServiceTests : IClassFixture<ServiceTests.Host>
    {
        private readonly Host host;

        public ServiceTests(Host host)
        {
            this.host = host;
        }

        [Fact]
        public void CreateAdminRefusesAUsedNameAndTheNewAdminLogsIn()
        {
            // An unused name creates the admin and returns 1; the same name again returns 2.
            Assert.False(host.Service.IsAdminNameUsed("editor"));
            Assert.Equal(1, host.Service.CreateAdmin("editor", "pass1234", 2));
            Assert.True(host.Service.IsAdminNameUsed("editor"));
            Assert.Equal(2, host.Service.CreateAdmin("editor", "other", 2));

            int adminID = host.Service.AdminLogin("editor", "pass1234");
            // The new admin's ID is above 1, the admin whose flag a later test reads; a wrong
            // password gives 0.
            Assert.True(adminID > 1);
            Assert.Equal(0, host.Service.AdminLogin("editor", "other"));
        }

        [Fact]
        public void ChangeAdminPasswordNeedsTheOldOne()
        {
            host.Service.CreateAdmin("changer", "pass1234", 1);
            int adminID = host.Service.AdminLogin("changer", "pass1234");

            Assert.Equal(0, host.Service.ChangeAdminPassword(adminID, "wrong", "newpass1"));
            Assert.Equal(1, host.Service.ChangeAdminPassword(adminID, "pass1234", "newpass1"));
            // After the change the old password no longer logs in and the new one returns the same
            // ID.
            Assert.Equal(0, host.Service.AdminLogin("changer", "pass1234"));
            Assert.Equal(adminID, host.Service.AdminLogin("changer", "newpass1"));
        }

        [Fact]
        public void UpdateAdminFlagSetsTheFlagOfThatAdminOnly()
        {
            host.Service.CreateAdmin("flagged", "pass1234", 1);
            int adminID = host.Service.AdminLogin("flagged", "pass1234");

            Assert.True(host.Service.UpdateAdminFlag(adminID, 5));
            Assert.Equal("5", host.Service.GetAdminFlag(adminID));
            // Admin 1 keeps its flag, so only the given admin was updated; an ID with no admin
            // returns false.
            Assert.Equal("1", host.Service.GetAdminFlag(1));
            Assert.False(host.Service.UpdateAdminFlag(9999, 5));
        }

        /// <summary>同时开始 count 个调用</summary>
        private static T[] AtOnce<T>(int count, Func<int, T> call)
        {
            // Each task waits at the barrier until all count have arrived, so the calls start
            // together; LongRunning gives every task its own thread, so all of them can wait at
            // once without depending on the thread pool to grow.
            Barrier barrier = new Barrier(count);
            Task<T>[] calls = Enumerable.Range(0, count).Select(i => Task.Factory.StartNew(() =>
            {
                barrier.SignalAndWait();
                return call(i);
            }, TaskCreationOptions.LongRunning)).ToArray();
            // Results are read in start order, so element i is the result of call(i).
            return calls.Select(c => c.Result).ToArray();
        }

        [Fact]
        public void OrdersCreatedAtOnceEachGetTheirOwnID()
        {
            // Numbers 13700000000 to 13700000063 are unique per call, so reading each ID back to
            // its own number fails if two orders share an ID.
            int[] orderIDs = AtOnce(64, i => host.Service.CreateOrder("1370000" + i.ToString("0000")));
            for (int i = 0; i < orderIDs.Length; i++)
            {
                Assert.Equal("1370000" + i.ToString("0000"), host.Service.GetOrderMobileNumber(orderIDs[i]));
            }
        }

        [Fact]
        public void AnUnknownCardGetsAStatusAndACardPaidAtOnceIsPaidOnce()
        {
            // Neither call finds card VL0000, so both return 0, and such a card is reported as
            // used.
            Assert.Equal(0, host.Service.SetCardToUsed("VL0000", 1));
            Assert.Equal(0, host.Service.SetCardToPaied("VL0000", 1));
            Assert.True(host.Service.GetCardUsed("VL0000"));

            // Exactly one of 64 simultaneous payments for the same card may return 1; the card
            // number must therefore exist unpaid in the new database.
            Assert.Single(AtOnce(64, i => host.Service.SetCardToPaied("VL20261210", i + 1)), result => result == 1);
        }

        /// <summary>
        /// ASP.NET 宿主：网站的 web.config、数据库脚本与 bin 的副本，数据库在其中新建
        /// </summary>
        public sealed class Host : IDisposable
        {
            private readonly string root = Path.Combine(Path.GetTempPath(), "valtelin-" + Guid.NewGuid().ToString("N"));

            public Host()
            {
                // The copy goes into a new temporary folder, so the host builds its own database,
                // apart from the running site's.
                string webRoot = Path.Combine(SiteFixture.FindRoot(), "ValteLin.AccessWebUI");
                Directory.CreateDirectory(Path.Combine(root, "bin"));
                Directory.CreateDirectory(Path.Combine(root, "App_Data"));
                File.Copy(Path.Combine(webRoot, "web.config"), Path.Combine(root, "web.config"));
                File.Copy(Path.Combine(webRoot, "App_Data", "ValteLin.sql"), Path.Combine(root, "App_Data", "ValteLin.sql"));
                foreach (string dll in Directory.GetFiles(Path.Combine(webRoot, "bin"), "*.dll"))
                {
                    File.Copy(dll, Path.Combine(root, "bin", Path.GetFileName(dll)));
                }
                // The test assembly is copied into bin so the host's domain can load ServiceHost
                // from there.
                string tests = typeof(ServiceHost).Assembly.Location;
                File.Copy(tests, Path.Combine(root, "bin", Path.GetFileName(tests)));
                // CreateApplicationHost returns a proxy into the new domain; every call through
                // Service runs there.
                Service = (ServiceHost)ApplicationHost.CreateApplicationHost(typeof(ServiceHost), "/", root);
            }

            public ServiceHost Service { get; private set; }

            public void Dispose()
            {
                Directory.Delete(root, true);
            }
        }
    }

    /// <summary>
    /// 在宿主的应用程序域中，以一个请求的 HttpContext 调用服务
    /// </summary>
    public sealed class ServiceHost : MarshalByRefObject
    {
        private static T Service<T>() where T : new()
        {
            // Each call gets a new HttpContext for a request to Default.aspx with its output
            // discarded, set before the service is constructed so that HttpContext.Current is in
            // place for it.
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("Default.aspx", "", TextWriter.Null));
            return new T();
        }

        /// <summary>
        /// Returning null gives the remoting object an unlimited lease, so the proxy the tests hold
        /// does not expire between calls.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }
        public int CreateAdmin(string adminName, string adminPwd, int flag) { return Service<ValteLinAdminService>().CreateAdmin(adminName, adminPwd, flag); }
        public int AdminLogin(string adminName, string adminPwd) { return Service<ValteLinAdminService>().AdminLogin(adminName, adminPwd); }
        public bool IsAdminNameUsed(string adminName) { return Service<ValteLinAdminService>().IsAdminNameUsed(adminName); }
        public int ChangeAdminPassword(int adminID, string oldPwd, string newPwd) { return Service<ValteLinAdminService>().ChangeAdminPassword(adminID, oldPwd, newPwd); }
        public bool UpdateAdminFlag(int adminID, int flag) { return Service<ValteLinAdminService>().UpdateAdminFlag(adminID, flag); }
        /// <summary>
        /// Reads the Flag column of the first row, so an ID with no admin throws here.
        /// </summary>
        public string GetAdminFlag(int adminID) { return Service<ValteLinAdminService>().GetAdmin(adminID).Rows[0]["Flag"].ToString(); }
        /// <summary>
        /// Only the mobile number varies; the other arguments are fixed.
        /// </summary>
        public int CreateOrder(string mobileNumber) { return Service<ValteLinOrderService>().CreateOrder(0, 1, 1, 39, false, "", mobileNumber); }
        public string GetOrderMobileNumber(int orderID) { return Service<ValteLinOrderService>().GetOrderInfoByID(orderID).Rows[0]["MobileNumber"].ToString(); }
        public int SetCardToUsed(string cardNumber, int userID) { return Service<ValteLinCardService>().SetCardToUsedByCardNumber(cardNumber, userID); }
        public int SetCardToPaied(string cardNumber, int userID) { return Service<ValteLinCardService>().SetCardToPaiedByCardNumber(cardNumber, userID); }
        public bool GetCardUsed(string cardNumber) { return Service<ValteLinCardService>().GetCardUsed(cardNumber); }
    }
}
