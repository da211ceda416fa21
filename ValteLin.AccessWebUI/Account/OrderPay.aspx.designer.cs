namespace ValteLin.AccessWebUI.Account
{
    public partial class OrderPay
    {
        protected global::System.Web.UI.WebControls.Literal ltlDealTitle;
        protected global::System.Web.UI.WebControls.Literal ltlQuantity;
        protected global::System.Web.UI.WebControls.Literal ltlPrice;
        protected global::System.Web.UI.WebControls.Literal ltlTotal;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow cardcoderow;
        protected global::System.Web.UI.WebControls.Literal ltlCardNumber;
        protected global::System.Web.UI.WebControls.Literal ltlCardPrice;
        protected global::System.Web.UI.WebControls.Literal ltlTotalAll;
        protected global::System.Web.UI.WebControls.Literal ltlMobileNumber;
        protected global::System.Web.UI.WebControls.TextBox txtDealID;
        protected global::System.Web.UI.WebControls.TextBox txtOrderID;
        protected global::System.Web.UI.WebControls.TextBox txtCardNumber;
        protected global::System.Web.UI.WebControls.Button btnToPay;
        protected global::System.Web.UI.WebControls.LinkButton lbtnModifyOrder;
    }
}
