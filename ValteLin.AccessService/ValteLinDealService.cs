/*
 * Updates and reads S_Deal rows: the finished and successed dates, status, paid count and
 * remaining count. Each setter treats exactly one updated row as success.
 */
using System;
using System.Linq;
using ValteLin.Common;
using System.Data;

namespace ValteLin.AccessService
{
    public class ValteLinDealService : IValteLinDeal
    {
        #region IValteLinDeal

        public DateTime SetDealFinishedDate(int dealID, int currentStatus, DateTime dateFinished)
        {
            // Status 2 or 3 skips the update and returns default(DateTime), the same value a
            // failed update returns, so callers cannot tell the two apart.
            if (currentStatus == 2 || currentStatus == 3)
                return new DateTime();

            // The date is embedded as quoted text from DateTime.ToString, so its form follows the
            // current culture.
            int result = AccessHelper.ExecuteCommand("update S_Deal set DateFinished='" + dateFinished + "' where DealID=" + dealID);
            if (result == 1)
                return dateFinished;
            else
                return new DateTime();
        }

        /// <summary>
        /// 团购状态
        /// </summary>
        public int SetDealCurrentStatus(int dealID, int oldStatus, int currentStatus)
        {
            // An unchanged status returns at once without a database write. Otherwise the method
            // returns the new status on success or -1.
            if (oldStatus == currentStatus)
                return oldStatus;

            int result = AccessHelper.ExecuteCommand("update S_Deal set DealStatus=" + currentStatus +
                " where DealID=" + dealID);
            if (result == 1)
                return currentStatus;
            else
                return -1;
        }

        /// <summary>
        /// 团购成交时间
        /// </summary>
        /// <param name="dealID">团购ID</param>
        /// <param name="dateSuccessed">成交时间</param>
        public bool SetDealSuccessedDate(int dealID, DateTime dateSuccessed)
        {
            int result = AccessHelper.ExecuteCommand("update S_Deal set DateSuccessed='" + dateSuccessed + "' where DealID=" + dealID);
            if (result == 1)
                return true;
            else
                return false;
        }

        public DataTable GetDealByID(int dealID)
        {
            DataTable dt = AccessHelper.GetDataSet("select * from S_Deal where DealID=" + dealID);
            return dt;
        }
        #endregion


        public int PayDeal(int dealID, int quantity)
        {
            // Adds quantity to PayNumber in place, so PayNumber 10 with quantity 3 becomes 13.
            int result = AccessHelper.ExecuteCommand("update S_Deal set PayNumber=PayNumber+"+quantity+" where DealID=" + dealID);
            if (result == 1)
                return 1;
            else
                return 0;
        }

        public int GetLeftDealNumber(int dealID)
        {
            // Computed in SQL: DealNumber 100 with PayNumber 37 gives 63. A missing deal also
            // gives 0.
            return AccessHelper.GetScalar("select DealNumber-PayNumber from S_Deal where DealID=" + dealID);
        }
    }
}
