/*
 * Lists today's deals from adsDealToday. The host page supplies the query text through the
 * write-only SelectCommand property, which passes it straight to the data source.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Side_TodayDeal : System.Web.UI.UserControl
    {

        public string SelectCommand
        {
            set { adsDealToday.SelectCommand = value; }


        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
