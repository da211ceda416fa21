// 替身：Mono 的 ListView 把数据项命名为 ctl01、ctl02…，ASP.NET 命名为 ctrl0、ctrl1…（Buy.aspx.cs 按后者读取表单）。
// web.config 的 tagMapping 把标记中的 ListView 换成此类，数据项按 ASP.NET 的方式命名。
using System.Web.UI.WebControls;

namespace ValteLin.AccessWebUI
{
    /// <summary>
    /// 数据项按 ASP.NET 命名的 ListView
    /// </summary>
    public class DataItemListView : ListView
    {
        protected override ListViewDataItem CreateDataItem(int dataItemIndex, int displayIndex)
        {
            ListViewDataItem item = base.CreateDataItem(dataItemIndex, displayIndex);
            item.ID = "ctrl" + displayIndex;
            return item;
        }
    }
}
