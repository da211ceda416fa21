/*
 * Checks the pages a visitor sees without logging in: the home page, the city switch, a single
 * deal and the list of all deals, using the deals and cities the site starts with. Deal and city
 * addresses are read from links on the page by regular expression rather than written out, so the
 * tests depend only on what the page links to. The last test runs several browsers at once to
 * check that the site answers all of them and then still serves a new visitor.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace ValteLin.Tests
{
    /// <summary>
    /// 首页、切换城市、单个团购、全部团购
    /// </summary>
    [Collection("Site")]
    public class DealTests
    {
        private readonly SiteFixture site;

        public DealTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void HomePageShowsTodaysDealOfDefaultCity()
        {
            string html = site.NewBrowser().Get("/");
            Assert.Contains("仅售39元！原价100元的双人火锅套餐 - ValteLin团购", html);
            Assert.Contains("电影票", html);
            Assert.Contains("北京", html);
            Assert.Contains("吴慧锋ValteLin程序版权所有", html);
            Assert.DoesNotContain("soldout", html);
        }

        [Fact]
        public void CityLinkSwitchesCityAndKeepsIt()
        {
            Browser browser = site.NewBrowser();
            browser.Get("/");
            // The 上海 link carries the city as ?City=; after following it once, the plain home page
            // must keep showing that city's deal.
            string shanghai = Regex.Match(browser.Html, "href='(/\\?City=\\w+)'>上海<").Groups[1].Value;

            Assert.Contains("上海游船票", browser.Get(shanghai));
            Assert.Contains("上海游船票", browser.Get("/"));
            Assert.DoesNotContain("双人火锅套餐", browser.Html);
        }

        [Fact]
        public void DealPageShowsDealWithTodaysDealsBeside()
        {
            Browser browser = site.NewBrowser();
            browser.Get("/");
            string link = Regex.Match(browser.Html, "href='(/Deal.aspx\\?ID=\\w+)'>仅售19元").Groups[1].Value;

            string html = browser.Get(link);
            Assert.Matches("<title>\\s*仅售19元！原价50元的电影票一张 - ValteLin团购", html);
            Assert.Contains("今日团购</h3><ul><li><a href='/Deal.aspx?ID=", html);
            Assert.Contains("双人火锅套餐</a>", html);
        }

        [Fact]
        public void DealsPageListsTheCitysDealsNewestFirst()
        {
            string html = site.NewBrowser().Get("/Deals.aspx");
            // Both deals must be on the page, with the current one before the past one.
            int today = html.IndexOf("双人火锅套餐");
            int past = html.IndexOf("蛋糕一块");
            Assert.True(today > 0 && past > today);
            Assert.DoesNotContain("上海游船票", html);
        }

        [Fact]
        public void DealPastItsEndIsOverAndShowsSoldOutTip()
        {
            Browser browser = site.NewBrowser();
            browser.Get("/Deals.aspx");
            string link = Regex.Match(browser.Html, "href='(/Deal.aspx\\?ID=\\w+)'>仅售9元").Groups[1].Value;

            // The 9-yuan deal from the list has passed its end, so its page shows the sold-out
            // tip.
            Assert.Contains("本次团购已卖光或已结束", browser.Get(link));
        }

        [Fact]
        public void SeveralVisitorsAtOnceAllGetThePageAndTheSiteGoesOnServing()
        {
            // Eight long-running tasks, each on its own thread with its own Browser, fetch
            // Deals.aspx five times; all 8 × 5 = 40 pages must list the past deal, and a new
            // visitor must still get the home page afterwards.
            Task<string>[] visitors = Enumerable.Range(0, 8).Select(i => Task.Factory.StartNew(() =>
            {
                Browser browser = site.NewBrowser();
                return string.Concat(Enumerable.Range(0, 5).Select(j => browser.Get("/Deals.aspx")).ToArray());
            }, TaskCreationOptions.LongRunning)).ToArray();

            Assert.All(visitors, visitor => Assert.Equal(5, Regex.Matches(visitor.Result, "蛋糕一块").Count));
            Assert.Contains("双人火锅套餐", site.NewBrowser().Get("/"));
        }
    }
}
