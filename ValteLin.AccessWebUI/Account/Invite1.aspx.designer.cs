namespace ValteLin.AccessWebUI.Account
{
    public partial class Invite1
    {
        protected global::ValteLin.AccessWebUI.Components.AccountPages.Main_InviteLink Main_InviteLink1;
    }
}
