/*
 * Prefills the money box on each load with the value posted under the full form key of a mobile
 * field. Nothing is copied when that value is empty or absent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ValteLin.AccessWebUI.Account
{
    public partial class Charge : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Form["ctl00$ctl00$cphMain$cphDefault$txtMobile"] != "" && Request.Form["ctl00$ctl00$cphMain$cphDefault$txtMobile"] != null)
            {
                txtMoney.Text = Request.Form["ctl00$ctl00$cphMain$cphDefault$txtMobile"].ToString();
            }
        }
    }
}
