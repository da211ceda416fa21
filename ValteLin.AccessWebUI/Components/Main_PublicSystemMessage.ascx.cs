/*
 * Message box control: MessageVisible and Message pass straight through to the pnlSystemMessage
 * panel and the ltlSystemMessage literal, so setting them shows text on the host page. MessageType
 * is stored in a field and returned by its getter.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ValteLin.Common;

namespace ValteLin.AccessWebUI.Components
{
    /// <summary>
    /// 系统信息提示
    /// </summary>
    public partial class Main_PublicSystemMessage : System.Web.UI.UserControl
    {
        /// <summary>
        /// A plain field, not view state, so it holds only for the current request.
        /// </summary>
        private MessageTypes messageType;


        /// <summary>
        /// 是否可见
        /// </summary>
        public bool MessageVisible
        {
            get { return this.pnlSystemMessage.Visible; }
            set { this.pnlSystemMessage.Visible = value; }
        }


        /// <summary>
        /// 信息
        /// </summary>
        public string Message
        {
            get { return this.ltlSystemMessage.Text; }
            set { this.ltlSystemMessage.Text = value; }
        }

        /// <summary>
        /// 信息类型
        /// </summary>
        public MessageTypes MessageType
        {
            get { return this.messageType; }
            set { this.messageType = value; }
        }


        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
