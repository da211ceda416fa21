using System;

namespace ValteLin.Common
{
    /// <summary>
    /// Deal数据操作规则
    /// </summary>
    public interface IValteLinDeal
    {
        /// <summary>
        /// 设置Deal的完成来源
        /// </summary>
        /// <param name="dealID">DealID</param>
        /// <param name="currentStatus">当前状态</param>
        /// <param name="dateFinished">完成时间</param>
        /// <returns>返回Deal完成时间</returns>
        DateTime SetDealFinishedDate(int dealID, int currentStatus, DateTime dateFinished);

        /// <summary>
        /// 设置Deal当前状态
        /// </summary>
        /// <param name="dealID">DealID</param>
        /// <param name="oldStatus">Deal原来状态</param>
        /// <param name="currentStatus">Deal现在状态</param>
        /// <returns>返回 0:失败 1:成功</returns>
        int SetDealCurrentStatus(int dealID, int oldStatus, int currentStatus);

        /// <summary>
        /// 设置Deal的成功来源
        /// </summary>
        /// <param name="dealID">DealID</param>
        /// <param name="dateSuccessed">成功的时间</param>
        /// <returns>返回 0:失败,没找到   1.成功</returns>
        bool SetDealSuccessedDate(int dealID, DateTime dateSuccessed);

        /// <summary>
        /// 根据DealID获取Deal
        /// </summary>
        /// <param name="dealID">DealID</param>
        /// <returns>列表中列依次为:
        /// 0-userID, 1-title, 2-price, 3-specialPrice, 4-cityID, 5-category,6-dateBegan,7-dateEnded
        /// 8-limitQuantity,9-limitTimePeriod,10-limitMethod
        /// </returns>
        System.Data.DataTable GetDealByID(int dealID);

        /// <summary>
        /// 扣除Deal的单位数量
        /// </summary>
        /// <param name="dealID">DealID</param>
        /// <param name="quantity">购买的数量</param>
        /// <returns>返回成功或失败</returns>
        int PayDeal(int dealID, int quantity);

        /// <summary>
        /// 获取Deal剩余数量
        /// </summary>
        /// <param name="dealID">DealID</param>
        /// <returns>返回剩余个数</returns>
        int GetLeftDealNumber(int dealID);
    }
}
