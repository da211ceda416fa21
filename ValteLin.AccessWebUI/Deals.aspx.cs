/*
 * Lists the deals of the current city that have already started, newest first, by setting the
 * select command of adsAllDeals in Page_Load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessWebUI.Components;

namespace ValteLin.AccessWebUI
{
    /// <summary>
    /// 全部团购
    /// </summary>
    public partial class Deals : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The city id comes from Head1 on the master's master; the current time is written as
            // yyyy-MM-dd HH:mm:ss between # marks, the Access date literal, so a deal whose start
            // time is still ahead is left out.
            this.adsAllDeals.SelectCommand = "SELECT [DealID], [CityID], [DealTitle], [RealPrice], [NowPrice], [DateStarted], [DateEnded], [DealNumber], [SuccessNumber], [PayNumber], [MainImage], [ProductName], [DealStatus], [IsCurrentDeal], [IsTodayMainDeal] FROM [S_Deal] WHERE ([CityID] = " + ((Head)this.Master.Master.FindControl("Head1")).CurrentCityID + ") AND DateStarted<=#" + (DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "# ORDER BY DateStarted DESC";
        }
    }
}
