/*
 * Shows the logged-in user's orders newest first, filtered by the Show query value with the same
 * tab pattern: Page_Load marks one tab literal and builds the select command, and the link buttons
 * redirect with Show set. SetStatus passes a status change to the order service and raises the
 * isSetStatus flag. lvOrder_DataBound then clears the flag and binds the list once more, so the
 * list is rebuilt after the change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI.Account
{
    public partial class Order : System.Web.UI.Page
    {
        /// <summary>
        /// Set by SetStatus and consumed by lvOrder_DataBound, which resets it before rebinding.
        /// </summary>
        public bool isSetStatus = false;

        protected void Page_Load(object sender, EventArgs e)
        {
            int userID;
            // A missing or non-numeric session UserID leaves userID at 0, so the query matches
            // UserID = 0.
            int.TryParse(Convert.ToString(Session["UserID"]), out userID);

            if (Request.QueryString["Show"] != null && Request.QueryString["Show"] != "")
            {
                if (Convert.ToString(Request.QueryString["Show"]) == "All")
                {
                    ltlAllStyle.Text = "class='current'";
                    ltlNotPaiedStyle.Text = "";
                    ltlPaiedStyle.Text = "";

                    adsOrder.SelectCommand = "SELECT * FROM [vw_OrderInfo] WHERE UserID = " + userID + " ORDER BY [OrderID] DESC";
                }
                else if (Convert.ToString(Request.QueryString["Show"]) == "NotPaied")
                {
                    ltlAllStyle.Text = "";
                    ltlNotPaiedStyle.Text = "class='current'";
                    ltlPaiedStyle.Text = "";

                    // NotPaied selects every OrderStatus other than 1 and Paied selects only
                    // OrderStatus=1, so the two tabs never show the same order.
                    adsOrder.SelectCommand = "SELECT * FROM [vw_OrderInfo] WHERE UserID = " + userID + " AND OrderStatus<>1 ORDER BY [OrderID] DESC";
                }
                else if (Convert.ToString(Request.QueryString["Show"]) == "Paied")
                {
                    ltlAllStyle.Text = "";
                    ltlNotPaiedStyle.Text = "";
                    ltlPaiedStyle.Text = "class='current'";

                    adsOrder.SelectCommand = "SELECT * FROM [vw_OrderInfo] WHERE UserID = " + userID + " AND OrderStatus=1 ORDER BY [OrderID] DESC";
                }
                else
                {
                    // An unknown Show value falls back to the All query and tab style.
                    ltlAllStyle.Text = "class='current'";
                    ltlNotPaiedStyle.Text = "";
                    ltlPaiedStyle.Text = "";

                    adsOrder.SelectCommand = "SELECT * FROM [vw_OrderInfo] WHERE UserID = " + userID + " ORDER BY [OrderID] DESC";
                }
            }
            else
            {
                ltlAllStyle.Text = "class='current'";
                ltlNotPaiedStyle.Text = "";
                ltlPaiedStyle.Text = "";

                adsOrder.SelectCommand = "SELECT * FROM [vw_OrderInfo] WHERE UserID = " + userID + " ORDER BY [OrderID] DESC";
            }
        }

        protected void lbtnAll_Click(object sender, EventArgs e)
        {
            Response.Redirect("Order.aspx?Show=All");
        }

        protected void lbtnNotPaied_Click(object sender, EventArgs e)
        {
            Response.Redirect("Order.aspx?Show=NotPaied");
        }

        protected void lbtnPaied_Click(object sender, EventArgs e)
        {
            Response.Redirect("Order.aspx?Show=Paied");
        }

        /// <summary>
        /// Passes orderID, oldStatus and currentStatus to the service, clears the rendered list
        /// items and flags a rebind. It returns returnString unchanged, so it can be used where
        /// text is expected.
        /// </summary>
        public string SetStatus(int orderID, int oldStatus, int currentStatus, string returnString)
        {
            ValteLinOrderService orderApp = new ValteLinOrderService();
            orderApp.SetOrderCurrentStatus(orderID, oldStatus, currentStatus);

            lvOrder.Items.Clear();

            if (!isSetStatus)
            {
                isSetStatus = true;
            }

            return returnString;
        }

        protected void lvOrder_DataBound(object sender, EventArgs e)
        {
            if (isSetStatus)
            {
                // The flag must be cleared before DataBind: the rebind raises DataBound again, and
                // a flag still set would rebind over and over.
                isSetStatus = false;
                lvOrder.DataBind();
            }
        }
    }
}
