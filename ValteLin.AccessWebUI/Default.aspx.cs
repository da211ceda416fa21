/*
 * Home page that picks the deal to show. With no ID query value, it shows today's main deal for
 * the current city and lists the city's other current deals at the side. With an ID, it shows that
 * deal, decrypted with DESDecrypt, and lists the city's current main deals instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;
using ValteLin.AccessWebUI.Components;

namespace ValteLin.AccessWebUI
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ID"] == "" || Request.QueryString["ID"] == null)
            {
              

                Main_DealDetail1.ShowTodayDeal();


                Side_SameDayDeal1.SelectCommand = "SELECT * FROM [S_Deal] WHERE #" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# BETWEEN DateStarted and DateEnded AND IsCurrentDeal = Yes AND IsTodayMainDeal = No AND CityID = " + ((Head)Page.Master.Master.FindControl("Head1")).CurrentCityID;
            }
            else
            {
                Main_DealDetail1.ShowDealByID(Convert.ToInt32(ValteLin.Common.PublicFunction.DESDecrypt(Request.QueryString["ID"].ToString())));
                Side_SameDayDeal1.SelectCommand = "SELECT * FROM [S_Deal] WHERE #" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# BETWEEN DateStarted and DateEnded AND IsCurrentDeal = Yes AND IsTodayMainDeal = Yes AND CityID = " + ((Head)Page.Master.Master.FindControl("Head1")).CurrentCityID;
            
            }


            int currentDealStatus = Main_DealDetail1.GetCurrentDealStatus();
            // Statuses 2 and 3 show the sold-out tip. When no deal matched, the status reads 0 and
            // the tip keeps its markup visibility.
            if ((currentDealStatus == 2) || (currentDealStatus == 3))
            {
                Main_SoldoutTip1.Visible = true;
            }


            // 替换title
            this.Page.Title = Main_DealDetail1.GetCurrentDealTitle() + " - " + ValteLinSystemInfo.SiteName ;
        }
    }
}
