namespace ValteLin.AccessWebUI
{
    public partial class Default
    {
        protected ValteLin.AccessWebUI.Components.DefaultPages.Main_TopUserGuide Main_TopUserGuide1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Main_SoldoutTip Main_SoldoutTip1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Main_ShareLink Main_ShareLink1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Main_DealDetail Main_DealDetail1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Side_TopAD Side_TopAD1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Side_SameDayDeal Side_SameDayDeal1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Side_Invite Side_Invite1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Side_LatestQuestion Side_LatestQuestion1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Side_VoteTip Side_VoteTip1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Side_ContactUs Side_ContactUs1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Side_BusinessTip Side_BusinessTip1;
        protected ValteLin.AccessWebUI.Components.DefaultPages.Side_NoticeTip Side_NoticeTip1;
    }
}
