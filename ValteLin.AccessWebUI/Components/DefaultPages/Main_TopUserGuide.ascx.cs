/*
 * User control with no server-side logic: Page_Load is empty, so the control renders only its own
 * markup.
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
    public partial class Main_TopUserGuide : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
