/*
 * Shows the three newest questions for the current city, newest QuestionID first. The city comes
 * from the Head1 control found two master pages up. CurrentDealID asks a sibling Main_DealDetail1
 * control for its deal, so it only works where that control shares the same parent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Side_LatestQuestion : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            adsLatestQuestion.SelectCommand = "SELECT Top 3 * FROM [vw_QuestionInfo] WHERE ([CityID] = " + ((Head)Page.Master.Master.FindControl("Head1")).CurrentCityID + ") order by QuestionID DESC";
        }

        public int CurrentDealID
        {
            get
            {
                return ((Main_DealDetail)Parent.FindControl("Main_DealDetail1")).GetCurrentDealID();
            }
        }
    }
}
