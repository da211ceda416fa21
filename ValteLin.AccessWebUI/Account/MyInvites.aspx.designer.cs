namespace ValteLin.AccessWebUI.Account
{
    public partial class MyInvites
    {
        protected global::System.Web.UI.WebControls.Literal ltlAllStyle;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAll;
        protected global::System.Web.UI.WebControls.Literal ltlNotPaiedStyle;
        protected global::System.Web.UI.WebControls.LinkButton lbtnNotPaied;
        protected global::System.Web.UI.WebControls.Literal ltlPaiedStyle;
        protected global::System.Web.UI.WebControls.LinkButton lbtnPaied;
        protected global::ValteLin.AccessWebUI.Components.AccountPages.Main_InviteLink Main_InviteLink1;
        protected global::System.Web.UI.WebControls.ListView lvInvites;
        protected global::System.Web.UI.WebControls.AccessDataSource adsInvites;
        protected global::System.Web.UI.WebControls.DataPager dpInvites;
    }
}
