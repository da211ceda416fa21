/*
 * Fills the share box with a link to the site domain. For a logged-in user the link carries an i
 * parameter holding the DES-encrypted session UserID. Otherwise the link is just the site root.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ValteLin.AccessService;
using ValteLin.Common;

namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Main_ShareLink : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (ValteLinSession.IsUserLoggedIn)
            {
                txtShareLink.Text = "http://" + ValteLinSystemInfo.SiteDomain + "/?i=" + PublicFunction.DESEncrypt(Convert.ToString(Session["UserID"]));
            }
            else
            {
                txtShareLink.Text = "http://" + ValteLinSystemInfo.SiteDomain + "/";
            }
        }
    }
}
