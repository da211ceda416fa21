/*
 * On the first request, shows a posted top-up amount HTML-encoded in a literal, and redirects to
 * Charge.aspx when no amount was posted.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;
namespace ValteLin.AccessWebUI.Account
{
    public partial class ChargePay : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The key is the full client name of a txtMoney box under nested master pages, so
                // only a form with that control layout supplies an amount.
                if (Request.Form["ctl00$ctl00$cphMain$cphUser$txtMoney"] != "" && Request.Form["ctl00$ctl00$cphMain$cphUser$txtMoney"] != null)
                {
                    ltlMoney.Text = HttpUtility.HtmlEncode(Request.Form["ctl00$ctl00$cphMain$cphUser$txtMoney"].ToString());
                    
                }
                else
                {
                    Response.Redirect("~/Account/Charge.aspx");
                }
            }
        }
        protected void btnSubmitPayAli_Click(object sender, EventArgs e)
        {

        }
}
}
