/*
 * Master page that records an inviting user's id during Page_Init, before content pages load,
 * whenever the URL carries an i query value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ValteLin.AccessWebUI.Masters
{
    public partial class MainTemplate : System.Web.UI.MasterPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            int inviteUserID;
            // The i value is decrypted and kept only if it parses as an integer; empty, missing or
            // unparsable values are ignored.
            if (Request.QueryString["i"] != "" && Request.QueryString["i"] != null && int.TryParse(ValteLin.Common.PublicFunction.DESDecrypt(Request.QueryString["i"]), out inviteUserID))
            {
                ValteLinSession.SaveInviteUserID(inviteUserID);
            }
        }
    }
}
