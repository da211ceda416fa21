/*
 * Deal display control. The host page chooses the query by calling ShowTodayDeal or ShowDealByID,
 * which set adsDeal's SelectCommand. The GetCurrent readers then rebind lvDeal and read literals
 * from its first item. Status and date changes go through ValteLinDealService, and SetStatus,
 * FinishDeal, SetSuccess and SetFinishedDateAndStatus return their returnString argument unchanged
 * after the service calls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Main_DealDetail : System.Web.UI.UserControl
    {
        ValteLinDealService dealService = new ValteLinDealService();

        /// <summary>
        /// Rebinds lvDeal on each call, so a SelectCommand must already be set. Reads ltlDealID
        /// from the first item and returns 0 when the list is empty. GetCurrentDealStatus and
        /// GetCurrentDealTitle work the same way, returning 0 and "" when empty.
        /// </summary>
        public int GetCurrentDealID()
        {
            lvDeal.DataBind();
            if (lvDeal.Items.Count > 0)
            {
                return Convert.ToInt32(((Literal)lvDeal.Items[0].FindControl("ltlDealID")).Text);
            }
            else
            {
                return 0;
            }
        }

        public int GetCurrentDealStatus()
        {
            lvDeal.DataBind();
            if (lvDeal.Items.Count > 0)
            {
                return Convert.ToInt32(((Literal)lvDeal.Items[0].FindControl("ltlDealStatus")).Text);
            }
            else
            {
                return 0;
            }
        }
        public string GetCurrentDealTitle()
        {
            lvDeal.DataBind();
            if (lvDeal.Items.Count > 0)
            {
                return ((Literal)lvDeal.Items[0].FindControl("ltlDealTitle")).Text;
            }
            else
            {
                return "";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }



        public void ShowTodayDeal()
        {
            // Selects one deal whose start-to-end range contains the server's current time,
            // flagged as current and main, for the city read from Head1 in the grandparent master.
            // The # signs delimit an Access date literal.
            adsDeal.SelectCommand = "SELECT Top 1 * FROM [S_Deal] WHERE #" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "# BETWEEN DateStarted and DateEnded AND IsCurrentDeal = Yes AND IsTodayMainDeal = Yes AND CityID = " + ((Head)Page.Master.Master.FindControl("Head1")).CurrentCityID;
        }


        public void ShowDealByID(int dealID)
        {
            adsDeal.SelectCommand = "SELECT Top 1 * FROM [S_Deal] WHERE DealID = " + dealID;
        }

        public string SetStatus(int dealID, int oldStatus, int currentStatus, string returnString)
        {
            dealService.SetDealCurrentStatus(dealID, oldStatus, currentStatus);
            return returnString;
        }

        public string FinishDeal(int dealID, int currentStatus, DateTime dateFinished, string returnString)
        {
            dealService.SetDealFinishedDate(dealID, currentStatus, dateFinished);
            return returnString;
        }

        public string SetSuccess(int dealID, DateTime dateSuccessed, string returnString)
        {
            dealService.SetDealSuccessedDate(dealID, dateSuccessed);
            return returnString;
        }
        public string SetFinishedDateAndStatus(int dealID, int oldStatus, int currentStatus, DateTime dateFinished, string returnString)
        {
            // Records the finish date first, passing oldStatus as its status argument, then moves
            // the status from oldStatus to currentStatus and clears the list items.
            FinishDeal(dealID, oldStatus, dateFinished, "");
            SetStatus(dealID, oldStatus, currentStatus, "");
            lvDeal.Items.Clear();
            return returnString;

        }
    }
}
