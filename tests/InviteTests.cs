/*
 * Drives the running site through Browser sessions to check invite links, the inviter's list
 * before and after a friend pays, the referral page's redirects, questions about a deal, and that
 * a set of plain pages open. Users come from Steps.NewActiveUser. All classes in the "Site"
 * collection share one site and database, so each test uses fresh email addresses to keep its rows
 * apart.
 */
using System.Linq;
using System.Text.RegularExpressions;
using ValteLin.Common;
using Xunit;

namespace ValteLin.Tests
{
    /// <summary>
    /// 邀请、客服咨询与其余页面
    /// </summary>
    [Collection("Site")]
    public class InviteTests
    {
        private readonly SiteFixture site;

        public InviteTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Joins every table row that opens with a data cell, one per line; header rows are left
        /// out, and because . stops at a newline, a row split over lines is not matched.
        /// </summary>
        private static string Rows(Browser browser)
        {
            return string.Join("\n", Regex.Matches(browser.Html, "<tr><td>.*?</tr>").Cast<Match>().Select(m => m.Value));
        }

        [Fact]
        public void ShareLinkCarriesTheUsersEncryptedID()
        {
            string email = Steps.NewEmail();
            Browser browser = Steps.NewActiveUser(site, email, "pass1234");
            string userID = site.Scalar("SELECT UserID FROM C_User WHERE UserEmail = '" + email + "'").ToString();

            browser.Get("/");
            // A logged-in user's share link ends in ?i= with the encrypted user ID, built here
            // with the same DESEncrypt call; a visitor's link has no query.
            Assert.Equal("http://localhost:8080/?i=" + PublicFunction.DESEncrypt(userID), browser.Value("txtShareLink"));
            Browser visitor = site.NewBrowser();
            visitor.Get("/");
            Assert.Equal("http://localhost:8080/", visitor.Value("txtShareLink"));
            // An ?i= value that encrypts an email instead of a user ID must not break the home
            // page, which still shows the deal.
            Assert.Contains("双人火锅套餐", visitor.Get("/?i=" + PublicFunction.DESEncrypt(email)));
        }

        [Fact]
        public void InvitedUserShowsInTheInvitersInvitesAndMovesToPaidAfterPaying()
        {
            Browser inviter = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            inviter.Get("/Account/Invite1.aspx");
            // Only the path and query are kept, so the friend's Browser requests the link on the
            // test site whatever host the share link names.
            string link = new System.Uri(inviter.Value("txtShareLink")).PathAndQuery;

            string email = Steps.NewEmail();
            Browser friend = site.NewBrowser();
            // The friend opens the invite link before registering, so the registration follows a
            // visit that carried ?i=.
            friend.Get(link);
            Steps.Register(friend, email, "好友", "pass1234");
            friend.Get(Regex.Match(Steps.ReadMail(site, email), "href='http://[^/]+(/ActiveUser.aspx[^']+)'").Groups[1].Value);

            inviter.Get("/Account/MyInvites.aspx");
            // A new invitee is listed as not yet bought; the not-paid filter keeps the row and the
            // paid filter hides it.
            Assert.Contains("<td>" + email + "</td><td>未购买</td>", Rows(inviter));
            inviter.Click("lbtnNotPaied");
            Assert.Contains(email, Rows(inviter));
            inviter.Click("lbtnPaied");
            Assert.DoesNotContain(email, Rows(inviter));

            friend.Get("/");
            // After buying and paying with a mobile number, the friend must move to the paid list,
            // checked below through the Show query value instead of the buttons.
            friend.ClickTo("/Buy.aspx", "btnBuy");
            friend.Click("btnPay", "txtMobile", "13800000000");
            friend.Click("btnToPay");
            inviter.Get("/Account/MyInvites.aspx?Show=Paied");
            Assert.Contains("<td>" + email + "</td><td>已购买</td>", Rows(inviter));
            inviter.Get("/Account/MyInvites.aspx?Show=NotPaied");
            Assert.DoesNotContain(email, Rows(inviter));
        }

        [Fact]
        public void ReferralsSendsAMemberToTheInvitePageAndShowsAVisitorLoginAndRegister()
        {
            Browser visitor = site.NewBrowser();
            visitor.Get("/Account/Referrals.aspx");
            Assert.Contains("lbtnLogin", visitor.Html);
            Assert.Contains("lbtnReg", visitor.Html);
            visitor.Get("/Account/Invite1.aspx");
            // A visitor asking for the invite page is sent to the referral page, and a member
            // asking for the referral page is sent the other way.
            Assert.EndsWith("/Account/Referrals.aspx", visitor.Url.ToString());

            Browser member = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            member.Get("/Account/Referrals.aspx");
            Assert.EndsWith("/Account/Invite1.aspx", member.Url.ToString());
            Assert.Contains("?i=", member.Value("txtShareLink"));
        }

        [Fact]
        public void QuestionAskedAboutADealShowsUnderMineAndOnTheHomePage()
        {
            Browser browser = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            browser.Get("/");
            // The first consultation link on the home page picks the deal; appending a new email
            // makes the question text unique in the shared database.
            string consultation = Regex.Match(browser.Html, "href='(/Help/Consultation.aspx\\?ID=\\w+)'").Groups[1].Value;
            string question = "周末可以用吗？" + Steps.NewEmail();

            browser.Get(consultation);
            browser.Click("btnSubmitQuestion", "txtQuestion", question);
            Assert.Contains("Show=My&ID=", browser.Url.ToString());
            // After submitting, the browser lands on the user's own questions, where the question
            // is followed by the user name and more text.
            Assert.Contains("<li>" + question + "（新用户，", browser.Html);
            // SQLite returns integers as long, hence 1L; the question must be stored against deal
            // 1.
            Assert.Equal(1L, site.Scalar("SELECT DealID FROM C_Question WHERE Question = '" + question + "'"));
            Assert.Contains("<li>" + question + "（新用户）</li>", browser.Get("/"));

            Browser visitor = site.NewBrowser();
            visitor.Get(consultation);
            // A visitor gets the not-logged-in panel instead of the question box but can still
            // read existing questions.
            Assert.Contains("pnlNotLogin", visitor.Html);
            Assert.DoesNotContain("txtQuestion", visitor.Html);
            Assert.Contains(question, visitor.Html);
        }

        [Fact]
        public void RemainingPagesOpen()
        {
            Browser browser = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            string[] pages =
            {
                "AboutUs/Default", "AboutUs/Job", "AboutUs/JobDetail", "AboutUs/JoinUs", "AboutUs/Learn", "AboutUs/Press",
                "AboutUs/Privacy", "AboutUs/Terms", "Help/API", "Help/Exchange", "Help/FAQ", "Help/Guide", "Help/Newbie",
                "Help/Seller", "Help/Tutorial", "Help/Subscribe", "Vote", "Test", "Account/Credit", "Account/Point", "Account/Coupon"
            };
            // Each page must open without a redirect, so the URL still ends with its own path, and
            // must hold a non-empty h1.
            foreach (string page in pages)
            {
                browser.Get("/" + page + ".aspx");
                Assert.EndsWith("/" + page + ".aspx", browser.Url.ToString());
                Assert.Matches("<h1>[^<]+</h1>", browser.Html);
            }
        }
    }
}
