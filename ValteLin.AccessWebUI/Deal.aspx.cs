/*
 * Shows one deal named by a DES-encrypted ID query value. The detail control loads the deal,
 * today's main deal for the current city feeds the side control, and a sold-out tip appears when
 * the deal status is 2 or 3. A request without an ID redirects home.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ValteLin.Common;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI
{
    public partial class Deal : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int currentDealStatus;
            if (Request.QueryString["ID"] != "" && Request.QueryString["ID"] != null)
            {
                Main_DealDetail1.ShowDealByID(Convert.ToInt32(PublicFunction.DESDecrypt(Request.QueryString["ID"].ToString())));

                // format(DateStarted,"yyyy-MM-dd") is Access SQL. It compares only the date part
                // against the server's current date in the same format.
                Side_TodayDeal1.SelectCommand = "SELECT * FROM [S_Deal] WHERE IsTodayMainDeal = Yes AND format(DateStarted,\"yyyy-MM-dd\")='" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND CityID = " + ((Components.Head)Page.Master.Master.FindControl("Head1")).CurrentCityID;

                currentDealStatus = Main_DealDetail1.GetCurrentDealStatus();
                if (currentDealStatus == 2 || currentDealStatus == 3)
                {
                    Main_SoldoutTip1.Visible = true;
                }
            }
            else
            {
                Response.Redirect("/Default.aspx");
            }
            // Reached only when an ID was given, because Response.Redirect ends the request in the
            // else branch.
            Page.Title = this.Main_DealDetail1.GetCurrentDealTitle() + " - " + ValteLinSystemInfo.SiteName;
        }
    }
}
