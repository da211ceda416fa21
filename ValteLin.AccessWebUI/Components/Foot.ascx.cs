using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ValteLin.Common;

namespace ValteLin.AccessWebUI.Components
{
    public partial class Foot : System.Web.UI.UserControl
    {
        /// <summary>
        /// This runs on every load, postbacks included, so the footer is always filled.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ltlCopyright.Text = PublicFunction.GetCopyright();
        }
    }
}
