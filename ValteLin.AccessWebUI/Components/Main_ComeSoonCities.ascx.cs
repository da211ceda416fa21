/*
 * City drop-down control bound to adsCity, with properties that let a host page enable it and read
 * or set the chosen city. After each data binding an extra item with value 0 is appended.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.AccessService;

namespace ValteLin.AccessWebUI.Components
{
    /// <summary>
    /// 即将上线
    /// </summary>
    public partial class Main_ComeSoonCities : System.Web.UI.UserControl
    {

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool Enable
        {
            get { return this.ddlCity.Enabled; }
            set { this.ddlCity.Enabled = value; }
        }

        /// <summary>
        /// 城市名称
        /// </summary>
        public string CityName
        {
            // Text of the selected item, i.e. the city name or the appended "其他" entry.
            get { return ddlCity.SelectedItem.Text; }
        }

        /// <summary>
        /// 城市ID
        /// </summary>
        public int CityID
        {
            // Selecting the appended item gives CityID 0.
            get { return Convert.ToInt32(ddlCity.SelectedValue); }
            set { ddlCity.SelectedValue = value.ToString(); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Runs after binding, so the item with value 0 comes after the bound cities.
        /// </summary>
        protected void ddlCity_DataBound(object sender, EventArgs e)
        {
            ListItem theOther = new ListItem("其他", "0");
            ddlCity.Items.Add(theOther);
        }
    }
}
