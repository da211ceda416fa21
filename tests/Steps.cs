/*
 * Helpers for steps the tests repeat: registering, reading the site's mail from the mail folder,
 * activating, logging in, reading the header's user name and carrying saved cookies into a new
 * browser. NewActiveUser chains Register, ReadMail and the activation link, and tests rely on the
 * browser it returns being logged in.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ValteLin.Tests
{
    /// <summary>
    /// 用户在网站上的常用步骤：注册、收信、激活、登录
    /// </summary>
    public static class Steps
    {
        private static int count;

        /// <summary>新的 Email 地址</summary>
        public static string NewEmail()
        {
            // Ticks plus an atomically increased counter keep addresses distinct, even for calls
            // in the same tick or on different threads.
            return "user" + DateTime.Now.Ticks + "x" + Interlocked.Increment(ref count) + "@example.com";
        }

        public static string Register(Browser browser, string email, string userName, string password)
        {
            browser.Get("/Reg.aspx");
            return browser.Click("btnSubmit", "txtEmail", email, "txtUserName", userName, "txtPassword", password, "txtRePassword", password);
        }

        /// <summary>本机邮件服务器收到的、发给 email 的最新一封邮件的正文</summary>
        public static string ReadMail(SiteFixture site, string email)
        {
            // Up to 50 rounds 200 ms apart, about ten seconds, because the mail can arrive after
            // the request has returned.
            for (int i = 0; i < 50; i++)
            {
                foreach (string file in Directory.GetFiles(site.MailDir).OrderByDescending(f => f))
                {
                    // Headers and body are split at the first blank line; the descending file-name
                    // order decides which matching file is taken first.
                    string[] parts = File.ReadAllText(file).Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None);
                    if (parts[0].Contains("To: " + email + "\r\n"))
                    {
                        // If the headers mention base64, the body is decoded and read as UTF-8.
                        return parts[0].Contains("base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(parts[1])) : parts[1];
                    }
                }
                Thread.Sleep(200);
            }
            throw new InvalidOperationException("没有收到发给 " + email + " 的邮件");
        }

        /// <summary>注册并点击激活邮件中的链接，返回已登录的浏览器</summary>
        public static Browser NewActiveUser(SiteFixture site, string email, string password)
        {
            Browser browser = site.NewBrowser();
            Register(browser, email, "新用户", password);
            string link = Regex.Match(ReadMail(site, email), "href='http://[^/]+(/ActiveUser.aspx[^']+)'").Groups[1].Value;
            browser.Get(link);
            return browser;
        }

        public static string Login(Browser browser, string email, string password, bool rememberMe = false)
        {
            browser.Get("/Login.aspx");
            // The auto-login box is posted as on only when rememberMe is set.
            return rememberMe
                ? browser.Click("btnSubmit", "txtEmail", email, "txtPassword", password, "ckbAutoLogin", "on")
                : browser.Click("btnSubmit", "txtEmail", email, "txtPassword", password);
        }

        /// <summary>页头显示的登录用户名，未登录为 null</summary>
        public static string HeaderUserName(Browser browser)
        {
            Match m = Regex.Match(browser.Html, "您好，<a href=\"/Account/Order.aspx\">([^<]*)</a>");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>只带上保存下来的 Cookie（浏览器关闭后再打开）</summary>
        public static Browser Reopen(SiteFixture site, Browser browser)
        {
            Browser reopened = site.NewBrowser();
            // Only entries whose expiry is still ahead are copied, as a browser keeps its
            // persistent cookies after closing.
            foreach (var cookie in browser.Cookies.Where(c => c.Value.Value > DateTime.Now))
            {
                reopened.Cookies.Add(cookie.Key, cookie.Value);
            }
            return reopened;
        }
    }
}
