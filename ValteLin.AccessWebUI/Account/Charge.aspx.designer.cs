namespace ValteLin.AccessWebUI.Account
{
    public partial class Charge
    {
        protected global::System.Web.UI.WebControls.TextBox txtMoney;
        protected global::System.Web.UI.WebControls.RangeValidator rvMoney;
        protected global::System.Web.UI.WebControls.Button btnSubmitPay;
    }
}
