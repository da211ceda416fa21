/*
 * Question page for the current city. Page_Load shows one of two panels by login state, builds the
 * select command of adsQuestion for all questions or only the session user's, marks the chosen tab
 * by writing a class attribute into ltlAllStyle or ltlMyStyle, and keeps an optional deal id from
 * the encrypted ID query value. Submitting stores a question for the user, the city and that deal,
 * then redirects to the My view; the tab buttons redirect to the page with Show set, carrying ID
 * along.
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

namespace ValteLin.AccessWebUI.Help
{
    /// <summary>
    /// 客服咨询
    /// </summary>
    public partial class Consultation : System.Web.UI.Page
    {
        /// <summary>
        /// Zero when no ID is given; Page_Load sets it again on each request, including the submit
        /// postback, since the field is not kept between requests.
        /// </summary>
        private int currentDealID;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // pnlLogin is shown to logged-in users, pnlNotLogin to everyone else.
            if (ValteLinSession.IsUserLoggedIn)
            {
                pnlLogin.Visible = true;
                pnlNotLogin.Visible = false;
            }
            else
            {
                pnlLogin.Visible = false;
                pnlNotLogin.Visible = true;
            }
            // Show=My filters by the session user; any other value, or none, falls back to all
            // questions of the city.
            if (Request.QueryString["Show"] != null && Request.QueryString["Show"] != "")
            {
                if (Convert.ToString(Request.QueryString["Show"]) == "All")
                {
                    ltlAllStyle.Text = "class='current'";
                    ltlMyStyle.Text = "";
                    adsQuestion.SelectCommand = "SELECT * FROM [vw_QuestionInfo] WHERE ([CityID] = " + ((ValteLin.AccessWebUI.Components.Head)this.Master.Master.FindControl("Head1")).CurrentCityID + ") order by QuestionID DESC";
                }
                else if (Convert.ToString(Request.QueryString["Show"]) == "My")
                {
                    ltlAllStyle.Text = "";
                    ltlMyStyle.Text = "class='current'";
                    // Without a login Session["UserID"] is null, Convert.ToInt32 returns 0, and
                    // the list filters on UserID=0.
                    adsQuestion.SelectCommand = "SELECT * FROM [vw_QuestionInfo] WHERE ([CityID] = " + ((ValteLin.AccessWebUI.Components.Head)this.Master.Master.FindControl("Head1")).CurrentCityID + ") AND UserID=" + Convert.ToInt32(Session["UserID"]) + " order by QuestionID DESC";
                }
                else
                {
                    ltlAllStyle.Text = "class='current'";
                    ltlMyStyle.Text = "";
                    adsQuestion.SelectCommand = "SELECT * FROM [vw_QuestionInfo] WHERE ([CityID] = " + ((ValteLin.AccessWebUI.Components.Head)this.Master.Master.FindControl("Head1")).CurrentCityID + ") order by QuestionID DESC";
                }

            }
            else
            {
                ltlAllStyle.Text = "class='current'";
                ltlMyStyle.Text = "";
                adsQuestion.SelectCommand = "SELECT * FROM [vw_QuestionInfo] WHERE ([CityID] = " + ((ValteLin.AccessWebUI.Components.Head)this.Master.Master.FindControl("Head1")).CurrentCityID + ") order by QuestionID DESC";
            }


            // The ID value is decrypted before conversion; the encrypted form stays in the query
            // for the tab redirects.
            if (Request.QueryString["ID"] != null && Request.QueryString["ID"] != "")
            {
                currentDealID = Convert.ToInt32(PublicFunction.DESDecrypt(Request.QueryString["ID"].ToString()));
            }
        }

        /// <summary>
        /// 提交问题
        /// </summary>
        protected void btnSubmitQuestion_Click(object sender, EventArgs e)
        {
            ValteLinQuestionService question = new ValteLinQuestionService();
            // The city is read from Head1 at submit time, so the question goes under the city Head
            // resolved for this request.
            question.CreateQuestion(Convert.ToInt32(Session["UserID"]), ((ValteLin.AccessWebUI.Components.Head)this.Page.Master.Master.FindControl("Head1")).CurrentCityID, currentDealID, txtQuestion.Text);

            this.txtQuestion.Text = "";

            // Reuses the My tab handler; its redirect ends this request and shows the list
            // including the new question.
            lbtnMy_Click(null, null);
        }

        /// <summary>
        /// 查看全部
        /// </summary>
        protected void lbtnAll_Click(object sender, EventArgs e)
        {
            // The ID is passed on in its encrypted form, so the deal link survives switching tabs.
            if (Request.QueryString["ID"] != null && Request.QueryString["ID"] != "")
            {
                Response.Redirect("Consultation.aspx?Show=All&ID=" + Request.QueryString["ID"].ToString());
            }
            else
            {
                Response.Redirect("Consultation.aspx?Show=All");
            }
        }

        /// <summary>
        /// 查看我的
        /// </summary>
        protected void lbtnMy_Click(object sender, EventArgs e)
        {
            if (Request.QueryString["ID"] != null && Request.QueryString["ID"] != "")
            {
                Response.Redirect("Consultation.aspx?Show=My&ID=" + Request.QueryString["ID"].ToString());
            }
            else
            {
                Response.Redirect("Consultation.aspx?Show=My");
            }
        }
    }
}
