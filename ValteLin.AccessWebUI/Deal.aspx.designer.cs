namespace ValteLin.AccessWebUI
{
    public partial class Deal
    {
        protected global::ValteLin.AccessWebUI.Components.DefaultPages.Main_SoldoutTip Main_SoldoutTip1;
        protected global::ValteLin.AccessWebUI.Components.DefaultPages.Main_ShareLink Main_ShareLink1;
        protected global::ValteLin.AccessWebUI.Components.DefaultPages.Main_DealDetail Main_DealDetail1;
        protected global::ValteLin.AccessWebUI.Components.DefaultPages.Side_TodayDeal Side_TodayDeal1;
    }
}
