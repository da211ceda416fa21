namespace ValteLin.AccessWebUI.Help
{
    public partial class Subscribe
    {
        protected global::ValteLin.AccessWebUI.Components.Main_ComeSoonCities Main_ComeSoonCities1;
        protected global::System.Web.UI.WebControls.TextBox txtCityName;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSubscribeOther;
    }
}
