namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Main_DealDetail
    {
        protected System.Web.UI.WebControls.ListView lvDeal;
        protected System.Web.UI.WebControls.AccessDataSource adsDeal;
    }
}
