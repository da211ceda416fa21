namespace ValteLin.AccessWebUI
{
    public partial class Deals
    {
        protected global::System.Web.UI.WebControls.ListView lvAllDeals;
        protected global::System.Web.UI.WebControls.AccessDataSource adsAllDeals;
        protected global::System.Web.UI.WebControls.DataPager dpAllDeals;
    }
}
