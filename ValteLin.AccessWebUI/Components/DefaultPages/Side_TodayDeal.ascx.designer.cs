namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Side_TodayDeal
    {
        protected System.Web.UI.WebControls.ListView lvDealToday;
        protected System.Web.UI.WebControls.AccessDataSource adsDealToday;
    }
}
