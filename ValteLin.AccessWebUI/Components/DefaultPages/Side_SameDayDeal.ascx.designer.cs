namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Side_SameDayDeal
    {
        protected System.Web.UI.WebControls.ListView lvDealSameDay;
        protected System.Web.UI.WebControls.AccessDataSource adsDealSameDay;
    }
}
