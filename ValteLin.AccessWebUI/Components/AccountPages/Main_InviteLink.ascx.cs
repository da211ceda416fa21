/*
 * On each load, builds the user's invite link from the site domain and an i query value holding
 * Session["UserID"] encrypted with DESEncrypt. Session["UserID"] must be set.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;
using ValteLin.Common;


namespace ValteLin.AccessWebUI.Components.AccountPages
{
    public partial class Main_InviteLink : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            this.txtShareLink.Text = "http://"+ValteLinSystemInfo.SiteDomain+"/?i="+ValteLin.Common.PublicFunction.DESEncrypt(Session["UserID"].ToString());
        }
    }
}
