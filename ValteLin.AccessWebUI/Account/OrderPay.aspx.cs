/*
 * Shows an order for payment and records the payment. Page_Load decrypts the order id from the
 * Order query value, loads that order for the session user and fills the literals and the text
 * boxes txtOrderID, txtDealID and txtCardNumber. Page_Load has no IsPostBack check, so it runs
 * again on the pay postback and refills those boxes just before btnToPay_Click reads them to
 * update the deal, the card and the order status. A missing order id, or no row for this id and
 * user, sends the browser to Order.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;
using ValteLin.Common;

namespace ValteLin.AccessWebUI.Account
{
    /// <summary>
    /// 支付团购款项
    /// </summary>
    public partial class OrderPay : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Order"] != "" && Request.QueryString["Order"] != null)
            {
                this.txtOrderID.Text = PublicFunction.DESDecrypt(Request.QueryString["Order"].ToString());
                ValteLinOrderService orderService = new ValteLinOrderService();
                // When this order is the one the session recorded as just created, it is first
                // assigned to the session user, so the lookup below, which also takes the user id,
                // can match it.
                if (Convert.ToInt32(Session["CreatedOrderID"]) == Convert.ToInt32(this.txtOrderID.Text))
                    orderService.SetUserID(Convert.ToInt32(this.txtOrderID.Text), Convert.ToInt32(Session["UserID"]));
                DataTable dt = orderService.GetOrderInfoByIDAndUser(Convert.ToInt32(this.txtOrderID.Text), Convert.ToInt32(Session["UserID"]));

                // Exactly one row is needed; no row for this order id and user leads to
                // Order.aspx.
                if (dt.Rows.Count == 1)
                {
                    this.txtDealID.Text = dt.Rows[0]["DealID"].ToString();
                    // The pay button is hidden when OrderStatus is 1, which is the value
                    // btnToPay_Click passes to SetOrderCurrentStatus.
                    btnToPay.Visible = Convert.ToInt32(dt.Rows[0]["OrderStatus"]) != 1;
                    ltlDealTitle.Text = dt.Rows[0]["DealTitle"].ToString();
                    ltlPrice.Text = dt.Rows[0]["NowPrice"].ToString();
                    ltlQuantity.Text = dt.Rows[0]["Quantity"].ToString();
                    // Line total is quantity times unit price, e.g. 3 × 19.5 = 58.5; the stored
                    // TotalPrice is shown separately in ltlTotalAll.
                    ltlTotal.Text = (Convert.ToInt32(dt.Rows[0]["Quantity"]) * Convert.ToDouble(dt.Rows[0]["NowPrice"])).ToString();
                    ltlTotalAll.Text = dt.Rows[0]["TotalPrice"].ToString();
                    ltlMobileNumber.Text = dt.Rows[0]["MobileNumber"].ToString();

                    ltlCardNumber.Text = dt.Rows[0]["CardNumber"].ToString();
                    if (Convert.ToBoolean(dt.Rows[0]["IsHadCard"]))
                    {
                        this.cardcoderow.Visible = true;
                        ValteLinCardService cardService = new ValteLinCardService();
                        DataTable dtCard = cardService.GetCardByCardNumber(ltlCardNumber.Text);
                        ltlCardNumber.Text = dtCard.Rows[0]["CardNumber"].ToString();
                        this.txtCardNumber.Text = dtCard.Rows[0]["CardNumber"].ToString();
                        ltlCardPrice.Text = Convert.ToDouble(dtCard.Rows[0]["CardPrice"]).ToString();

                        // This branch runs on every request for a carded order, including the pay
                        // postback, and marks the card as used for the session user;
                        // btnToPay_Click later marks it as paid.
                        cardService.SetCardToUsedByCardNumber(ltlCardNumber.Text, Convert.ToInt32(Session["UserID"]));
                    }
                    else
                    {
                        this.cardcoderow.Visible = false;
                    }
                }
                else
                {
                    
                    Response.Redirect("Order.aspx");
                }
            }
            else
            {
                Response.Redirect("Order.aspx");
            }
        }

        /// <summary>
        /// Works on the values Page_Load refilled during this same postback, then updates deal,
        /// card and order in that order and returns to Order.aspx.
        /// </summary>
        protected void btnToPay_Click(object sender, EventArgs e)
        {
            //购买成功，减少相应数量团购券
            ValteLinDealService deal = new ValteLinDealService();
            deal.PayDeal(Convert.ToInt32(this.txtDealID.Text), Convert.ToInt32(ltlQuantity.Text));
            //使用点券
            if (txtCardNumber.Text != "")
            {
                // txtCardNumber is filled in Page_Load only when the order has a card.
                ValteLinCardService card = new ValteLinCardService();
                card.SetCardToPaiedByCardNumber(this.txtCardNumber.Text, Convert.ToInt32(Session["UserID"]));
            }
            //订单标记为已付款
            new ValteLinOrderService().SetOrderCurrentStatus(Convert.ToInt32(this.txtOrderID.Text), 0, 1);
            Response.Redirect("Order.aspx");
        }
    }
}
