namespace ValteLin.AccessWebUI.Account
{
    public partial class Order
    {
        protected global::System.Web.UI.WebControls.Literal ltlAllStyle;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAll;
        protected global::System.Web.UI.WebControls.Literal ltlNotPaiedStyle;
        protected global::System.Web.UI.WebControls.LinkButton lbtnNotPaied;
        protected global::System.Web.UI.WebControls.Literal ltlPaiedStyle;
        protected global::System.Web.UI.WebControls.LinkButton lbtnPaied;
        protected global::System.Web.UI.WebControls.ListView lvOrder;
        protected global::System.Web.UI.WebControls.AccessDataSource adsOrder;
        protected global::System.Web.UI.WebControls.DataPager dpOrder;
    }
}
