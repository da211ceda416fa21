namespace ValteLin.AccessWebUI
{
    public partial class Buy
    {
        protected ValteLin.AccessWebUI.Components.Main_PublicSystemMessage Main_PublicSystemMessage1;
        protected System.Web.UI.WebControls.Literal ltlDealTitle;
        protected System.Web.UI.WebControls.TextBox txtQuantity;
        protected System.Web.UI.WebControls.Literal ltlPrice;
        protected System.Web.UI.WebControls.Literal ltlTotal;
        protected System.Web.UI.HtmlControls.HtmlTableRow cardcoderow;
        protected System.Web.UI.WebControls.Literal ltlCardNumber;
        protected System.Web.UI.WebControls.Literal ltlCardPrice;
        protected System.Web.UI.HtmlControls.HtmlTableRow transferrow;
        protected System.Web.UI.WebControls.Literal ltlTransferFee;
        protected System.Web.UI.WebControls.Literal ltlTotalAll;
        protected System.Web.UI.WebControls.TextBox txtMobile;
        protected System.Web.UI.WebControls.RegularExpressionValidator revMobile;
        protected System.Web.UI.WebControls.Button btnPay;
        protected System.Web.UI.WebControls.TextBox txtCardCode;
        protected System.Web.UI.WebControls.Button btnAddCard;
    }
}
