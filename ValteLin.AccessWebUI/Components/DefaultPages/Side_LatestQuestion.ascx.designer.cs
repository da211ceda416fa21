namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Side_LatestQuestion
    {
        protected global::System.Web.UI.WebControls.ListView lvLatestQuestion;
        protected global::System.Web.UI.WebControls.AccessDataSource adsLatestQuestion;
    }
}
