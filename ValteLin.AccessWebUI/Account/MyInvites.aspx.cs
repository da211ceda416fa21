/*
 * Lists the logged-in user's activated invites, filtered by the Show query value into all, not
 * paid or paid. Page_Load picks the filter, marks the matching tab by writing a class attribute
 * into one of three literals, and sets the Access data source's select command. The three link
 * buttons only redirect back with a Show value, so the filter always comes from the query string
 * and not from postback state.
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
    public partial class MyInvites : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int userID;
            // A missing or non-numeric UserID in session leaves userID at 0 from TryParse, so the
            // query then asks for InvitedUserID = 0 instead of failing.
            int.TryParse(Convert.ToString(Session["UserID"]), out userID);

            // An empty or absent Show falls to the outer else, which behaves exactly like
            // Show=All.
            if (Request.QueryString["Show"] != null && Request.QueryString["Show"] != "")
            {
                if (Convert.ToString(Request.QueryString["Show"]) == "All")
                {
                    ltlAllStyle.Text = "class='current'";
                    ltlNotPaiedStyle.Text = "";
                    ltlPaiedStyle.Text = "";

                    // Yes and No are Access boolean literals. IsActived=Yes is kept in every
                    // branch, so only activated invites ever appear.
                    adsInvites.SelectCommand = "SELECT * FROM [vw_UserInvites] WHERE InvitedUserID = " + userID + " AND IsActived=Yes";
                }
                else if (Convert.ToString(Request.QueryString["Show"]) == "NotPaied")
                {
                    ltlAllStyle.Text = "";
                    ltlNotPaiedStyle.Text = "class='current'";
                    ltlPaiedStyle.Text = "";

                    adsInvites.SelectCommand = "SELECT * FROM [vw_UserInvites] WHERE InvitedUserID = " + userID + " AND IsActived=Yes AND IsUserPaied=No";
                }
                else if (Convert.ToString(Request.QueryString["Show"]) == "Paied")
                {
                    ltlAllStyle.Text = "";
                    ltlNotPaiedStyle.Text = "";
                    ltlPaiedStyle.Text = "class='current'";

                    adsInvites.SelectCommand = "SELECT * FROM [vw_UserInvites] WHERE InvitedUserID = " + userID + " AND IsActived=Yes AND IsUserPaied=Yes";
                }
                else
                {
                    // Any unknown Show value, for example Show=Foo, is treated as All, both for
                    // the tab style and for the query.
                    ltlAllStyle.Text = "class='current'";
                    ltlNotPaiedStyle.Text = "";
                    ltlPaiedStyle.Text = "";

                    adsInvites.SelectCommand = "SELECT * FROM [vw_UserInvites] WHERE InvitedUserID = " + userID + " AND IsActived=Yes";
                }
            }
            else
            {
                ltlAllStyle.Text = "class='current'";
                ltlNotPaiedStyle.Text = "";
                ltlPaiedStyle.Text = "";

                adsInvites.SelectCommand = "SELECT * FROM [vw_UserInvites] WHERE InvitedUserID = " + userID + " AND IsActived=Yes";
            }
        }

        /// <summary>
        /// Redirecting instead of setting the command here means the next Page_Load reads Show=All
        /// and does the selection.
        /// </summary>
        protected void lbtnAll_Click(object sender, EventArgs e)
        {
            Response.Redirect("MyInvites.aspx?Show=All");
        }

        protected void lbtnNotPaied_Click(object sender, EventArgs e)
        {
            Response.Redirect("MyInvites.aspx?Show=NotPaied");
        }

        protected void lbtnPaied_Click(object sender, EventArgs e)
        {
            Response.Redirect("MyInvites.aspx?Show=Paied");
        }
    }
}
