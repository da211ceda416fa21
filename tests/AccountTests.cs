/*
 * Drives the member and administrator account pages end to end, each test opening its own Browser
 * so that cookies and sessions stay apart. Steps.NewEmail gives each test a new address, so tests
 * that share the site do not collide. Mails the site sends are read back from the fixture's mail
 * folder with Steps.ReadMail, which lets activation, resend and password reset be checked from
 * what a user would receive. The Collection attribute puts this class in the same xUnit collection
 * as the other test classes, so they share one SiteFixture and xUnit runs them one after another.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ValteLin.Tests
{
    /// <summary>
    /// 注册、激活、登录与退出、自动登录、找回密码、账户设置、管理员登录
    /// </summary>
    [Collection("Site")]
    public class AccountTests
    {
        /// <summary>
        /// xUnit passes the one collection fixture to every test class in the collection, so the
        /// site, its database and its mail folder are shared across tests.
        /// </summary>
        private readonly SiteFixture site;

        public AccountTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>别的网站的地址（本机上没有服务的端口），登录后不应转去</summary>
        private const string OtherSite = "http%3a%2f%2f127.0.0.2%3a1%2f";

        [Fact]
        public void RegisteringSendsActivationMailAndRefusesTheSameEmailTwice()
        {
            Browser browser = site.NewBrowser();
            string email = Steps.NewEmail();

            Assert.Contains("激活邮件已发送到 " + email, Steps.Register(browser, email, "张三", "pass1234"));
            Assert.Contains("/Reged.aspx", browser.Url.ToString());
            Assert.Contains("Hi 张三", Steps.ReadMail(site, email));

            // The same browser, now on Reged.aspx, registers the address again; the refusal must
            // come from the address already being taken.
            Assert.Contains("此邮箱已注册", Steps.Register(browser, email, "张三", "pass1234"));
        }

        [Fact]
        public void ActivationLinkFromTheMailLogsTheUserIn()
        {
            string email = Steps.NewEmail();
            Browser browser = Steps.NewActiveUser(site, email, "pass1234");

            // The browser NewActiveUser returns is still on the page the activation link led to,
            // so its HTML is checked straight away; the home page then shows the name 新用户 in the
            // header.
            Assert.Contains("您的账户已激活", browser.Html);
            browser.Get("/");
            Assert.Equal("新用户", Steps.HeaderUserName(browser));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            string email = Steps.NewEmail();
            Steps.NewActiveUser(site, email, "pass1234");
            Browser browser = site.NewBrowser();

            Assert.Contains("Email或密码错误", Steps.Login(browser, email, "wrong"));
            // A refused login must leave no name in the header; this test expects HeaderUserName
            // to return null for a visitor.
            Assert.Null(Steps.HeaderUserName(browser));
        }

        [Fact]
        public void LoginReturnsToTheGivenPageOfThisSiteOnly()
        {
            string email = Steps.NewEmail();
            Steps.NewActiveUser(site, email, "pass1234");
            Browser browser = site.NewBrowser();
            // OtherSite points to another host, so after login the browser must land on
            // Default.aspx and not follow RURL.
            browser.Get("/Login.aspx?RURL=" + OtherSite);
            browser.Click("btnSubmit", "txtEmail", email, "txtPassword", "pass1234");
            Assert.EndsWith("/Default.aspx", browser.Url.ToString());

            // Already logged in, opening Login.aspx redirects at once: to a path on this site such
            // as /Deals.aspx, and to Default.aspx for an off-site RURL.
            browser.Get("/Login.aspx?RURL=%2fDeals.aspx");
            Assert.EndsWith("/Deals.aspx", browser.Url.ToString());
            browser.Get("/Login.aspx?RURL=" + OtherSite);
            Assert.EndsWith("/Default.aspx", browser.Url.ToString());
        }

        [Fact]
        public void AccountNotYetActiveGoesToUnverifiedWhichResendsTheMail()
        {
            string email = Steps.NewEmail();
            Browser browser = site.NewBrowser();
            Steps.Register(browser, email, "张三", "pass1234");
            string first = Steps.ReadMail(site, email);

            Steps.Login(browser, email, "pass1234");
            Assert.Contains("/Unverified.aspx?ID=", browser.Url.ToString());
            Assert.Contains("账户 " + email + " 还没有激活", browser.Html);

            // Counting files in the mail folder before and after the click shows that exactly one
            // mail is added; its text must equal the first mail, so the resent activation link is
            // the same.
            int mails = System.IO.Directory.GetFiles(site.MailDir).Length;
            Assert.Contains("激活邮件已重新发送", browser.Click("btnResendActiveLink"));
            Assert.Equal(mails + 1, System.IO.Directory.GetFiles(site.MailDir).Length);
            Assert.Equal(first, Steps.ReadMail(site, email));
        }

        [Fact]
        public void LogOffEndsTheSession()
        {
            string email = Steps.NewEmail();
            Browser browser = Steps.NewActiveUser(site, email, "pass1234");
            browser.Get("/Deals.aspx");

            // After log off, a page under /Account must send the browser to the login page with a
            // return address.
            browser.Click("lbtnLogoff");
            Assert.Null(Steps.HeaderUserName(browser));
            browser.Get("/Account/Setting.aspx");
            Assert.Contains("/Login.aspx?RURL=", browser.Url.ToString());
        }

        [Fact]
        public void RememberMeLogsInANewSessionButAChosenCityDoesNot()
        {
            string email = Steps.NewEmail();
            Steps.NewActiveUser(site, email, "pass1234");
            Browser remembered = site.NewBrowser();
            // The same account logs in twice, with and without remember-me; the remembered cookies
            // must not carry the MD5 of the password.
            Steps.Login(remembered, email, "pass1234", true);
            Browser forgotten = site.NewBrowser();
            Steps.Login(forgotten, email, "pass1234");

            Assert.DoesNotContain(ValteLin.Common.PublicFunction.MD5("pass1234"), string.Concat(remembered.Cookies.Values));
            remembered.Get("/Account/Setting.aspx");
            // The name is changed after login, so a reopened session that shows 改名 has read the
            // current name and not one saved at login.
            remembered.Click("btnSubmitSetting", "txtUserName", "改名");

            Browser reopened = Steps.Reopen(site, remembered);
            reopened.Get("/");
            Assert.Equal("改名", Steps.HeaderUserName(reopened));

            // The session logged in without remember-me comes back as a visitor, yet the home page
            // still shows 北京.
            reopened = Steps.Reopen(site, forgotten);
            reopened.Get("/");
            Assert.Null(Steps.HeaderUserName(reopened));
            Assert.Contains("北京", reopened.Html);
        }

        [Fact]
        public void ResetPasswordMailsANewPasswordThatLogsIn()
        {
            string email = Steps.NewEmail();
            Steps.NewActiveUser(site, email, "pass1234");
            Browser browser = site.NewBrowser();
            browser.Get("/ResetPassword.aspx");

            // An unknown address is refused on the same page before the registered one is tried.
            Assert.Contains("此Email尚未注册", browser.Click("btnSubmit", "txtEmail", "nobody@example.com"));
            Assert.Contains("新密码已发送到您的邮箱", browser.Click("btnSubmit", "txtEmail", email));
            // The new password is cut from the mail after 新密码是：; if the mail lacks it the group is
            // empty and the login below fails.
            string password = Regex.Match(Steps.ReadMail(site, email), "新密码是：(\\w+)").Groups[1].Value;

            Steps.Login(browser, email, password);
            Assert.Equal("新用户", Steps.HeaderUserName(browser));
        }

        [Fact]
        public void SettingsChangeNameAndPassword()
        {
            string email = Steps.NewEmail();
            Browser browser = Steps.NewActiveUser(site, email, "pass1234");
            browser.Get("/Account/Setting.aspx");

            // Three posts on the same form: a one-character name is refused, differing passwords
            // are refused, then a full valid set succeeds.
            Assert.Contains("用户名必须 2 到 8 个字符", browser.Click("btnSubmitSetting", "txtUserName", "王"));
            Assert.Contains("两次输入密码必须相同", browser.Click("btnSubmitSetting", "txtUserName", "王五", "txtPassword", "newpass1", "txtRePassword", "newpass2"));
            Assert.Contains("操作成功", browser.Click("btnSubmitSetting", "txtUserName", "王五", "txtMobile", "13800000000", "txtPassword", "newpass1", "txtRePassword", "newpass1"));
            browser.Get("/");
            Assert.Equal("王五", Steps.HeaderUserName(browser));

            // A second browser shows the change is stored: the old password fails, the new one
            // logs in, and the form shows the saved mobile number.
            Browser other = site.NewBrowser();
            Assert.Contains("Email或密码错误", Steps.Login(other, email, "pass1234"));
            Steps.Login(other, email, "newpass1");
            Assert.Equal("王五", Steps.HeaderUserName(other));
            other.Get("/Account/Setting.aspx");
            Assert.Equal("13800000000", other.Value("txtMobile"));
        }

        [Fact]
        public void SettingsWithoutPasswordKeepsItAndShowsNewNameInHeader()
        {
            string email = Steps.NewEmail();
            Browser browser = Steps.NewActiveUser(site, email, "pass1234");
            browser.Get("/Account/Setting.aspx");

            // Only the name is filled, so both password boxes are posted empty; the old password
            // must still work from another browser.
            Assert.Contains("操作成功", browser.Click("btnSubmitSetting", "txtUserName", "赵六"));
            browser.Get("/");
            Assert.Equal("赵六", Steps.HeaderUserName(browser));
            Browser other = site.NewBrowser();
            Steps.Login(other, email, "pass1234");
            Assert.Equal("赵六", Steps.HeaderUserName(other));
        }

        [Fact]
        public void AdminLogsInAndOff()
        {
            Browser browser = site.NewBrowser();
            browser.Get("/Admin/Default.aspx");
            Assert.Contains("/Admin/Login.aspx?RURL=", browser.Url.ToString());

            // A wrong admin password keeps the form on the page; the correct login with an
            // off-site RURL must still land on the admin home page.
            Assert.Contains("管理员用户名或密码错误", browser.Click("btnSubmit", "txtAdminName", "admin", "txtPassword", "wrong"));
            browser.Get("/Admin/Login.aspx?RURL=" + OtherSite);
            Assert.Contains("欢迎使用 ValteLin 管理后台", browser.Click("btnSubmit", "txtAdminName", "admin", "txtPassword", "admin888"));
            Assert.Contains("管理员 <a href=\"/Admin/Default.aspx\">admin</a>", browser.Html);
            browser.Get("/Admin/Login.aspx?RURL=" + OtherSite);
            Assert.EndsWith("/Admin/Default.aspx", browser.Url.ToString());

            // Admin log off goes to the admin login page, and the admin home page again asks for
            // login.
            browser.Click("lbtnAdminLogoff");
            Assert.Contains("/Admin/Login.aspx", browser.Url.ToString());
            browser.Get("/Admin/Default.aspx");
            Assert.Contains("/Admin/Login.aspx?RURL=", browser.Url.ToString());
        }

        [Fact]
        public void MemberOpeningAdminLoginSeesTheLoginForm()
        {
            Browser browser = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");

            // A logged-in member is not taken as an administrator, so the admin login page must
            // show its form instead of redirecting.
            Assert.Contains("管理员登录", browser.Get("/Admin/Login.aspx"));
            Assert.Contains("/Admin/Login.aspx", browser.Url.ToString());
        }
    }
}
