/*
 * Shows one advertisement image and link from the first row that GetAdByPosition(1, 1) returns.
 * The link opens in a new window when IsShowInNewPage is true.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI.Components.DefaultPages
{
    public partial class Side_TopAD : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ValteLinAdvertisementService adService = new ValteLinAdvertisementService();
            DataTable dt = adService.GetAdByPosition(1, 1);
            if (dt.Rows.Count > 0)
            {
                imgAD.ImageUrl = dt.Rows[0]["AdImage"].ToString();
                lnkAD.NavigateUrl = dt.Rows[0]["AdLink"].ToString();
                if (Convert.ToBoolean(dt.Rows[0]["IsShowInNewPage"]))
                {
                    lnkAD.Target = "_blank";
                }
            }
            else
            {
                // With no advertisement row, the whole control is hidden, so it renders nothing.
                this.Visible = false;
            }
        }
    }
}
