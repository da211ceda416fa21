/*
 * Exercises buying and paying: a deal page's buy button posts across to Buy.aspx, a valid Buy form
 * makes an order and moves to Account/OrderPay.aspx, and paying lands on Account/Order.aspx.
 * Besides page text, several tests read the database through site.Scalar to check sold counts,
 * deal status, card use and stored orders. The figures asserted come from the deals and cards the
 * site starts with: 39 per hot-pot set, a card that lowers 78 to 68, and 100 of deal 1 on offer.
 * Tests in the collection share that data, so counts that other tests change are read before
 * buying.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ValteLin.Tests
{
    /// <summary>
    /// 购买、付款、我的订单、充值
    /// </summary>
    [Collection("Site")]
    public class BuyTests
    {
        private readonly SiteFixture site;

        public BuyTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>在首页（或 page）点击团购的购买按钮，到 Buy.aspx</summary>
        private static string OpenBuy(Browser browser, string page = "/")
        {
            browser.Get(page);
            // The button posts the deal page's form straight to /Buy.aspx, as its cross-page
            // postback does.
            return browser.ClickTo("/Buy.aspx", "btnBuy");
        }

        private static string Total(Browser browser)
        {
            // The total is the figure in the fourth cell of the 应付总额 row, for example 78 for
            // quantity 2 at 39.
            return Regex.Match(browser.Html, "应付总额</td><td></td><td></td><td>¥([\\d.]+)<").Groups[1].Value;
        }

        /// <summary>购买后在 OrderPay.aspx 付款，返回订单号</summary>
        private static string BuyAndPay(Browser browser, string quantity, string page = "/")
        {
            OpenBuy(browser, page);
            browser.Click("btnPay", "txtQuantity", quantity, "txtMobile", "13800000000");
            // The ?Order=... query of OrderPay.aspx is kept before paying because btnToPay moves
            // the browser to Order.aspx.
            string order = browser.Url.Query;
            browser.Click("btnToPay");
            return order;
        }

        [Fact]
        public void BuyingFromTheDealFormComputesTotalsAndChecksTheFields()
        {
            Browser browser = site.NewBrowser();
            Assert.Contains("仅售39元！原价100元的双人火锅套餐", OpenBuy(browser));
            Assert.Equal("39", Total(browser));

            // A refused post stays on Buy.aspx with the posted values, so the total already
            // follows quantity 2 though the mobile check fails: 2 × 39 = 78.
            Assert.Contains("请输入正确的11位手机号码", browser.Click("btnPay", "txtQuantity", "2", "txtMobile", ""));
            Assert.Equal("78", Total(browser));
            // Zero, negative and non-numeric quantities are refused with their own messages; a
            // quantity far above the stock reports how many are left.
            Assert.Contains("购买数量不能为0", browser.Click("btnPay", "txtQuantity", "0", "txtMobile", "13800000000"));
            Assert.Contains("请输入正确的购买数量", browser.Click("btnPay", "txtQuantity", "-1", "txtMobile", "13800000000"));
            Assert.Contains("请输入正确的购买数量", browser.Click("btnPay", "txtQuantity", "两个", "txtMobile", "13800000000"));
            Assert.Matches("剩余数量不足，只能购买\\d+个", browser.Click("btnPay", "txtQuantity", "100000", "txtMobile", "13800000000"));
            Assert.Contains("/Buy.aspx", browser.Url.ToString());
        }

        [Fact]
        public void GiftCardLowersTheTotalOnceAndAUsedOneIsRefused()
        {
            Browser browser = site.NewBrowser();
            OpenBuy(browser);

            // Quantity 2 costs 78 and the card brings it to 68, taking 10 off; the second code is
            // expected to be one already used, and the third is one character short of the first,
            // so no card matches it.
            browser.Click("btnAddCard", "txtQuantity", "2", "txtCardCode", "VL20261210");
            Assert.Equal("68", Total(browser));
            Assert.Contains("该礼品卡已经使用过", browser.Click("btnAddCard", "txtCardCode", "VL20260001"));
            Assert.Contains("没有此礼品卡", browser.Click("btnAddCard", "txtCardCode", "VL2026121"));
        }

        [Fact]
        public void PayingMarksTheOrderPaidCountsTheDealAndPaysTheCard()
        {
            Browser browser = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            // Other tests in the collection also pay for deal 1, so its sold count is read first
            // and the checks below compare with it.
            long sold = (long)site.Scalar("SELECT PayNumber FROM S_Deal WHERE DealID = 1");
            OpenBuy(browser);
            browser.Click("btnAddCard", "txtQuantity", "2", "txtCardCode", "VL20261210");
            browser.Click("btnPay", "txtMobile", "13800000000");
            Assert.Contains("/Account/OrderPay.aspx?Order=", browser.Url.ToString());
            Assert.Contains("13800000000", browser.Html);

            browser.Click("btnToPay");
            Assert.EndsWith("/Account/Order.aspx", browser.Url.ToString());
            Assert.Contains("<td>2</td>\n                <td>¥68</td>\n                <td>已付款</td>", browser.Html);
            Assert.Equal(sold + 2, (long)site.Scalar("SELECT PayNumber FROM S_Deal WHERE DealID = 1"));
            Assert.Equal(true, site.Scalar("SELECT IsPaied FROM S_Card WHERE CardNumber = 'VL20261210'"));
            // Deal 1 offers 100, so with 3 sold before this test the home page must show 100 - 3 -
            // 2 = 95 left.
            Assert.Contains("剩余 " + (100 - sold - 2) + " 份", browser.Get("/"));
        }

        [Fact]
        public void AVisitorWhoBuysLogsInToPayAndThePaidOrderCannotBePaidAgain()
        {
            string email = Steps.NewEmail();
            Steps.NewActiveUser(site, email, "pass1234");
            Browser browser = site.NewBrowser();
            OpenBuy(browser);
            // A visitor who posts a valid order is sent to log in, with the order page as RURL.
            browser.Click("btnPay", "txtMobile", "13800000000");
            Assert.Contains("/Login.aspx?RURL=", browser.Url.ToString());
            // Substring(6) drops ?RURL= and decoding gives the OrderPay link; another member
            // opening it must land on their own order list instead.
            string link = System.Web.HttpUtility.UrlDecode(browser.Url.Query.Substring(6));
            Browser member = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            member.Get(link);
            Assert.EndsWith("/Account/Order.aspx", member.Url.ToString());

            browser.Click("btnSubmit", "txtEmail", email, "txtPassword", "pass1234");
            Assert.Contains("/Account/OrderPay.aspx?Order=", browser.Url.ToString());
            string order = browser.Url.PathAndQuery;
            browser.Click("btnToPay");

            // Reopening the paid order's page must show no pay button.
            Assert.DoesNotContain("btnToPay", browser.Get(order));
        }

        [Fact]
        public void ModifyingAnOrderUpdatesItInsteadOfCreatingAnother()
        {
            Browser browser = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            OpenBuy(browser);
            browser.Click("btnPay", "txtQuantity", "2", "txtMobile", "13800000000");
            string order = browser.Url.Query;

            // The modify link posts OrderPay's form to Buy.aspx, which fills in the order's
            // quantity and mobile; paying with 3 keeps the same order query, and the order list
            // shows one hot-pot order at 3 × 39 = 117.
            browser.ClickTo("/Buy.aspx", "lbtnModifyOrder");
            Assert.Equal("2", browser.Value("txtQuantity"));
            Assert.Equal("13800000000", browser.Value("txtMobile"));
            browser.Click("btnPay", "txtQuantity", "3");

            Assert.Equal(order, browser.Url.Query);
            Assert.Contains("<td>3</td>", browser.Html);
            browser.Get("/Account/Order.aspx");
            Assert.Single(Regex.Matches(browser.Html, "双人火锅套餐"));
            Assert.Contains("¥117", browser.Html);
        }

        [Fact]
        public void OrderTabsShowAllNotPaidAndPaid()
        {
            Browser browser = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            string paid = BuyAndPay(browser, "1");
            OpenBuy(browser);
            browser.Click("btnPay", "txtQuantity", "4", "txtMobile", "13800000000");
            string unpaid = browser.Url.Query;

            browser.Get("/Account/Order.aspx");
            Assert.Contains("<td>1</td>", browser.Html);
            Assert.Contains("<td>4</td>", browser.Html);
            browser.Click("lbtnNotPaied");
            // The active tab is found by its class and the link's client ID.
            Assert.Contains("<li class='current'><a id=\"ctl00_ctl00_cphMain_cphUser_lbtnNotPaied\"", browser.Html);
            Assert.Contains("<td>4</td>", browser.Html);
            // The unpaid order links to its OrderPay page; the paid order's query appears nowhere
            // in the paid tab.
            Assert.Contains("OrderPay.aspx" + unpaid, browser.Html);
            Assert.DoesNotContain("<td>1</td>", browser.Html);
            browser.Click("lbtnPaied");
            Assert.Contains("<td>1</td>", browser.Html);
            Assert.DoesNotContain("<td>4</td>", browser.Html);
            Assert.DoesNotContain(paid, browser.Html);
        }

        [Fact]
        public void BuyingAllThatIsLeftSellsTheDealOut()
        {
            Browser browser = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            browser.Get("/");
            // The 19-yuan deal's address is taken from its link on the home page.
            string deal = Regex.Match(browser.Html, "href='(/Deal.aspx\\?ID=\\w+)'>仅售19元").Groups[1].Value;
            BuyAndPay(browser, "50", deal);

            Assert.Contains("本次团购已卖光或已结束", browser.Get(deal));
            // Once that deal is sold out this test expects DealStatus 2 and a DateSuccessed value.
            Assert.Equal(2L, site.Scalar("SELECT DealStatus FROM S_Deal WHERE DealID = 2"));
            Assert.IsType<System.DateTime>(site.Scalar("SELECT DateSuccessed FROM S_Deal WHERE DealID = 2"));
        }

        [Fact]
        public void ReachingTheSuccessNumberMarksTheDealSucceeded()
        {
            Browser browser = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            BuyAndPay(browser, "10");

            browser.Get("/");
            // After 10 more of deal 1 are paid and the home page is loaded, this test expects
            // DealStatus 1 and a date, while the deal stays on sale.
            Assert.Equal(1L, site.Scalar("SELECT DealStatus FROM S_Deal WHERE DealID = 1"));
            Assert.IsType<System.DateTime>(site.Scalar("SELECT DateSuccessed FROM S_Deal WHERE DealID = 1"));
            Assert.DoesNotContain("本次团购已卖光或已结束", browser.Html);
        }

        [Fact]
        public void TwoVisitorsBuyingAtOnceEachOrderTheirOwnDeal()
        {
            Browser hotpot = site.NewBrowser();
            Browser movie = site.NewBrowser();
            // Two browsers hold Buy.aspx open for different deals at once; the hot-pot order must
            // still carry deal 1 and 39.0, the price of its own deal.
            OpenBuy(hotpot);
            movie.Get("/");
            OpenBuy(movie, Regex.Match(movie.Html, "href='(/Deal.aspx\\?ID=\\w+)'>仅售19元").Groups[1].Value);
            hotpot.Click("btnPay", "txtQuantity", "1", "txtMobile", "13900000001");

            Assert.Equal(1L, site.Scalar("SELECT DealID FROM C_Order WHERE MobileNumber = '13900000001'"));
            Assert.Equal(39.0, site.Scalar("SELECT TotalPrice FROM C_Order WHERE MobileNumber = '13900000001'"));
        }

        [Fact]
        public void ChargingAnAmountReachesChargePay()
        {
            Browser browser = site.NewBrowser();
            browser.Get("/Account/Charge.aspx");
            Assert.Contains("/Login.aspx?RURL=", browser.Url.ToString());

            browser = Steps.NewActiveUser(site, Steps.NewEmail(), "pass1234");
            browser.Get("/Account/Charge.aspx");
            Assert.Contains("充值金额：¥50", browser.ClickTo("/Account/ChargePay.aspx", "btnSubmitPay", "txtMoney", "50"));
            browser.Get("/Account/Charge.aspx");
            // 5<6 is not a number, and the page must echo it HTML-encoded as 5&lt;6.
            Assert.Contains("充值金额：¥5&lt;6", browser.ClickTo("/Account/ChargePay.aspx", "btnSubmitPay", "txtMoney", "5<6"));
        }
    }
}
