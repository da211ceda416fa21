/*
 * Order form for a deal, filled on the first request in one of two ways: a posted deal id starts a
 * new order, and a posted order id reloads that order for editing. The deal id is kept in
 * ViewState, and ViewState["OrderID"] marks an edit. Each load recomputes the totals,
 * btnAddCard_Click applies an unused gift card, and btnPay_Click validates the input, saves the
 * order and redirects to OrderPay.aspx.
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

namespace ValteLin.AccessWebUI
{
    public partial class Buy : System.Web.UI.Page
    {
        /// <summary>
        /// 当前团购ID，保存在页面的ViewState中
        /// </summary>
        public int currentDealID
        {
            // Convert.ToInt32 of a missing ViewState entry gives 0, so the id reads 0 until a
            // first-request branch sets it.
            get { return Convert.ToInt32(ViewState["currentDealID"]); }
            set { ViewState["currentDealID"] = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The keys are full client names from the first item of the deal detail ListView;
                // a null value and the literal value "Deal" are both skipped.
                if (Request.Form["ctl00$ctl00$cphMain$cphDefault$Main_DealDetail1$lvDeal$ctrl0$txtDealID"] != null && Request.Form["ctl00$ctl00$cphMain$cphDefault$Main_DealDetail1$lvDeal$ctrl0$txtDealID"] != "Deal")
                {
                    currentDealID = Convert.ToInt32(Request.Form["ctl00$ctl00$cphMain$cphDefault$Main_DealDetail1$lvDeal$ctrl0$txtDealID"]);
                    ValteLinDealService dealService = new ValteLinDealService();
                    DataTable dt = dealService.GetDealByID(Convert.ToInt32(Request.Form["ctl00$ctl00$cphMain$cphDefault$Main_DealDetail1$lvDeal$ctrl0$txtDealID"]));
                    // The unit price seeds both literals; the subtotal is overwritten below
                    // whenever the quantity box parses.
                    ltlPrice.Text = dt.Rows[0]["NowPrice"].ToString();
                    ltlTotal.Text = dt.Rows[0]["NowPrice"].ToString();
                    ltlDealTitle.Text = dt.Rows[0]["DealTitle"].ToString();
                }
                else if (Request.Form["ctl00$ctl00$cphMain$cphUser$txtOrderID"] != null && Request.Form["ctl00$ctl00$cphMain$cphUser$txtOrderID"] != "")
                {
                    ValteLinOrderService orderService = new ValteLinOrderService();
                    DataTable dt = orderService.GetOrderInfoByID(Convert.ToInt32(Request.Form["ctl00$ctl00$cphMain$cphUser$txtOrderID"]));
                    // An order is loaded only when exactly one row matches; any other count leaves
                    // the fields as the markup set them.
                    if (dt.Rows.Count == 1)
                    {
                        //修改该订单
                        ViewState["OrderID"] = dt.Rows[0]["OrderID"];
                        currentDealID = Convert.ToInt32(dt.Rows[0]["DealID"]);
                        // The card number and price are reloaded only when the order recorded a
                        // card, so the total below subtracts the card again.
                        if (Convert.ToBoolean(dt.Rows[0]["IsHadCard"]))
                        {
                            ValteLinCardService cardService = new ValteLinCardService();
                            DataTable dtc = cardService.GetCardByCardNumber(dt.Rows[0]["CardNumber"].ToString());
                            ltlCardNumber.Text = dtc.Rows[0]["CardNumber"].ToString();
                            ltlCardPrice.Text = Convert.ToDouble(dtc.Rows[0]["CardPrice"]).ToString();
                        }
                        ltlDealTitle.Text = dt.Rows[0]["DealTitle"].ToString();
                        ltlPrice.Text = dt.Rows[0]["NowPrice"].ToString();
                        txtQuantity.Text = dt.Rows[0]["Quantity"].ToString();
                        ltlTotalAll.Text = dt.Rows[0]["TotalPrice"].ToString();
                        txtMobile.Text = dt.Rows[0]["MobileNumber"].ToString();
                    }
                }
                else
                {
                    // With neither form value present, the page goes to the home page.
                    Response.Redirect("~/Default.aspx");
                }
            }
            // This runs on every load, before any button handler, so the totals follow the typed
            // quantity. For example, quantity 3, price 25.5, card 10 and fee 5 give a subtotal of
            // 76.5 and a total of 71.5. A quantity that does not parse leaves both totals
            // unchanged.
            int quantity;
            if (int.TryParse(txtQuantity.Text, out quantity))
            {
                ltlTotal.Text = (quantity * Convert.ToDouble(ltlPrice.Text)).ToString();
                ltlTotalAll.Text = (quantity * Convert.ToDouble(ltlPrice.Text) - Convert.ToDouble(ltlCardPrice.Text) + Convert.ToDouble(ltlTransferFee.Text)).ToString();
            }
        }

        /// <summary>
        /// Looks up the typed code. No row shows a not-found error, and a used card shows an
        /// already-used error. An unused card's number and price are copied into the literals that
        /// later feed the order.
        /// </summary>
        protected void btnAddCard_Click(object sender, EventArgs e)
        {
            ValteLinCardService cardService = new ValteLinCardService();
            DataTable dt = cardService.GetCardByCardNumber(txtCardCode.Text);
            int quantity;
            if (dt.Rows.Count == 0)
            {
                Main_PublicSystemMessage1.MessageType = ValteLin.Common.MessageTypes.Error;
                Main_PublicSystemMessage1.MessageVisible = true;
                Main_PublicSystemMessage1.Message = "没有此礼品卡，请检查卡号";
            }
            else if (Convert.ToBoolean(dt.Rows[0]["IsUsed"]) == false)
            {
                ltlCardNumber.Text = dt.Rows[0]["CardNumber"].ToString();
                ltlCardPrice.Text = dt.Rows[0]["CardPrice"].ToString();
                // Totals are recomputed only when the card price is nonzero and the quantity
                // parses, using the same formula as Page_Load.
                if (Convert.ToDouble(ltlCardPrice.Text) != 0 && int.TryParse(txtQuantity.Text, out quantity))
                {
                    ltlTotal.Text = (Convert.ToInt32(txtQuantity.Text) * Convert.ToDouble(ltlPrice.Text)).ToString();
                    ltlTotalAll.Text = (Convert.ToInt32(txtQuantity.Text) * Convert.ToDouble(ltlPrice.Text) - Convert.ToDouble(ltlCardPrice.Text) + Convert.ToDouble(ltlTransferFee.Text)).ToString();
                }
            }
            else
            {
                Main_PublicSystemMessage1.MessageType = ValteLin.Common.MessageTypes.Error;
                Main_PublicSystemMessage1.MessageVisible = true;
                Main_PublicSystemMessage1.Message = "该礼品卡已经使用过";
            }

        }

        /// <summary>
        /// The checks run in this order: empty mobile number, quantity not an integer or negative,
        /// quantity zero, then stock. Only the first failure is shown. For stock, 5 left and 6
        /// wanted gives -1, which shows a message allowing 5.
        /// </summary>
        protected void btnPay_Click(object sender, EventArgs e)
        {
            int quantity;
            if (txtMobile.Text == "")
            {
                Main_PublicSystemMessage1.MessageType = ValteLin.Common.MessageTypes.Error;
                Main_PublicSystemMessage1.MessageVisible = true;
                Main_PublicSystemMessage1.Message = "请输入正确的11位手机号码";
            }
            else if (!int.TryParse(txtQuantity.Text, out quantity) || quantity < 0)
            {
                Main_PublicSystemMessage1.MessageType = ValteLin.Common.MessageTypes.Error;
                Main_PublicSystemMessage1.MessageVisible = true;
                Main_PublicSystemMessage1.Message = "请输入正确的购买数量";
            }
            else if (quantity == 0)
            {
                Main_PublicSystemMessage1.MessageType = ValteLin.Common.MessageTypes.Error;
                Main_PublicSystemMessage1.MessageVisible = true;
                Main_PublicSystemMessage1.Message = "购买数量不能为0";

            }
            else if (new ValteLinDealService().GetLeftDealNumber(currentDealID) - Convert.ToInt32(txtQuantity.Text) < 0)
            {
                Main_PublicSystemMessage1.MessageType = ValteLin.Common.MessageTypes.Error;
                Main_PublicSystemMessage1.MessageVisible = true;
                Main_PublicSystemMessage1.Message = "剩余数量不足，只能购买" + new ValteLinDealService().GetLeftDealNumber(currentDealID) + "个";
            }
            else
            {
                ValteLinOrderService orderService = new ValteLinOrderService();
                int currentOrder;
                // An OrderID in ViewState means an edit, so the order is updated in place;
                // otherwise a new order is created. In both calls the card flag is false only when
                // the card price literal reads exactly "0".
                if (ViewState["OrderID"] != null)
                {
                    currentOrder = Convert.ToInt32(ViewState["OrderID"]);
                    orderService.UpdateOrder(currentOrder, Convert.ToInt32(txtQuantity.Text), Convert.ToDouble(ltlTotalAll.Text), ltlCardPrice.Text == "0" ? false : true, ltlCardNumber.Text, txtMobile.Text);
                }
                else
                {
                    currentOrder = orderService.CreateOrder(0, currentDealID, Convert.ToInt32(txtQuantity.Text), Convert.ToDouble(ltlTotalAll.Text), ltlCardPrice.Text == "0" ? false : true, ltlCardNumber.Text, txtMobile.Text);
                    //只有下单的访客登录后可以认领该订单
                    Session["CreatedOrderID"] = currentOrder;
                }
                // The order id is DES-encrypted before it goes into the Order query value.
                Response.Redirect("/Account/OrderPay.aspx?Order=" + PublicFunction.DESEncrypt(currentOrder.ToString()));
            }
        }
}
}
