// 替身：AjaxControlToolkit（NuGet 上没有可用的包）。只含本站用到的两个控件：
// ToolkitScriptManager 即 ScriptManager；TextBoxWatermarkExtender 把 WatermarkText 作为目标文本框的 placeholder 显示。
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// 脚本管理器
    /// </summary>
    public class ToolkitScriptManager : ScriptManager
    {
    }

    /// <summary>
    /// 文本框水印
    /// </summary>
    public class TextBoxWatermarkExtender : Control
    {
        /// <summary>
        /// 目标文本框ID
        /// </summary>
        public string TargetControlID { get; set; }

        /// <summary>
        /// 水印文字
        /// </summary>
        public string WatermarkText { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            TextBox target = (TextBox)NamingContainer.FindControl(TargetControlID);
            target.Attributes["placeholder"] = WatermarkText;
        }
    }
}
