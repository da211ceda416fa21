namespace ValteLin.AccessWebUI.Account
{
    public partial class Referrals
    {
        protected global::ValteLin.AccessWebUI.Components.Head_LoginLink Head_LoginLink1;
        protected global::ValteLin.AccessWebUI.Components.Head_RegLink Head_RegLink1;
    }
}
