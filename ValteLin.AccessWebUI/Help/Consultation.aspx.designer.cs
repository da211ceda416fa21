namespace ValteLin.AccessWebUI.Help
{
    public partial class Consultation
    {
        protected global::System.Web.UI.WebControls.Literal ltlAllStyle;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAll;
        protected global::System.Web.UI.WebControls.Literal ltlMyStyle;
        protected global::System.Web.UI.WebControls.LinkButton lbtnMy;
        protected global::System.Web.UI.WebControls.Panel pnlNotLogin;
        protected global::ValteLin.AccessWebUI.Components.Head_LoginLink Head_LoginLink2;
        protected global::ValteLin.AccessWebUI.Components.Head_RegLink Head_RegLink2;
        protected global::System.Web.UI.WebControls.Panel pnlLogin;
        protected global::System.Web.UI.WebControls.TextBox txtQuestion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvQuestion;
        protected global::System.Web.UI.WebControls.Button btnSubmitQuestion;
        protected global::System.Web.UI.WebControls.ListView lvQuestion;
        protected global::System.Web.UI.WebControls.AccessDataSource adsQuestion;
        protected global::System.Web.UI.WebControls.DataPager dpQuestion;
        protected global::ValteLin.AccessWebUI.Components.DefaultPages.Side_TopAD Side_TopAD1;
        protected global::ValteLin.AccessWebUI.Components.DefaultPages.Side_TodayDeal Side_TodayDeal1;
    }
}
