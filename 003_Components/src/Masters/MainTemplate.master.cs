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
            if (Request.QueryString["i"] != "" && Request.QueryString["i"] != null)
            {
                ValteLinSession.SaveInviteUserID(Convert.ToInt32(ValteLin.Common.PublicFunction.DESDecrypt(Request.QueryString["i"])));
            }
        }
    }
}
