namespace ValteLin.AccessWebUI.Help
{
    public partial class Exchange
    {
        protected global::ValteLin.AccessWebUI.Components.Head_LoginLink Head_LoginLink1;
        protected global::ValteLin.AccessWebUI.Components.Head_RegLink Head_RegLink1;
    }
}
