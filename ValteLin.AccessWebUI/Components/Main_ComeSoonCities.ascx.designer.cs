namespace ValteLin.AccessWebUI.Components
{
    public partial class Main_ComeSoonCities
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlCity;
        protected global::System.Web.UI.WebControls.AccessDataSource adsCity;
    }
}
