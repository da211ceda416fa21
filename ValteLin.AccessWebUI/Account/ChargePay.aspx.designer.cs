namespace ValteLin.AccessWebUI.Account
{
    public partial class ChargePay
    {
        protected System.Web.UI.WebControls.Literal ltlMoney;
        protected System.Web.UI.WebControls.Button btnSubmitPayAli;
    }
}
