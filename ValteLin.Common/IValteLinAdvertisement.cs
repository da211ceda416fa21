using System.Data;
namespace ValteLin.Common
{
    /// <summary>
    /// 广告接口定义
    /// </summary>
    public interface IValteLinAdvertisement
    {
        /// <summary>
        /// 根据广告ID获取广告
        /// </summary>
        /// <param name="adID">广告ID</param>
        /// <returns>列表中列依次为:
        /// 0-adID, 1-adTitle, 2-adText, 3-adImage,4-adUrl, 5-adPosition, 6-adLevel, 7-adDisplayDate,8-adFinishedDate,9-createDate,10-accessCount
        /// </returns>
        DataTable GetAdByID(int adID);

        /// <summary>
        /// 根据广告位置获取广告
        /// </summary>
        /// <param name="adPosition">广告位置</param>
        /// <returns>列表中列依次为:
        /// 0-adID, 1-adTitle, 2-adText, 3-adImage,4-adUrl, 5-adPosition, 6-adLevel, 7-adDisplayData, 8-adFinishedDate,9-createDate,10-accessCount
        /// </returns>
        DataTable GetAdByPosition(int adPosition, int adNumber);
    }
}
