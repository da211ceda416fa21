/*
 * Looks up gift cards in S_Card and marks them used or paid. Both state changes first read the
 * flag to report "no card" or "already set". They then update with the flag's unset value in the
 * WHERE clause, so a card changed in between yields 0 instead of a second update.
 */
using System;
using System.Linq;
using ValteLin.Common;
using System.Data;

namespace ValteLin.AccessService
{
    public class ValteLinCardService : IValteLinCard
    {

        #region IValteLinCard 成员

        public DataTable GetCardByID(int cardID)
        {
            return AccessHelper.GetDataSet("select * from S_Card where CardID=" + cardID);
        }

        public DataTable GetCardByCardNumber(string cardNumber)
        {
            return AccessHelper.GetDataSet("select * from S_Card where CardNumber=?", AccessHelper.CreateParameter("@CardNumber", cardNumber));
        }

        /// <summary>
        /// 礼品卡是否已使用，没有此卡时视为已使用
        /// </summary>
        public bool GetCardUsed(string cardNumber)
        {
            DataTable card = AccessHelper.GetDataSet("select IsUsed from S_Card where CardNumber=?", AccessHelper.CreateParameter("@CardNumber", cardNumber));
            // A missing row counts as used, so an unknown card number is treated like a spent one.
            bool isUsed = card.Rows.Count == 0 || Convert.ToBoolean(card.Rows[0]["IsUsed"]);
            return isUsed;
        }

        /// <summary>
        /// 礼品卡标记为已使用
        /// </summary>
        /// <returns>1-成功；0-失败或没有此卡；-1-已使用</returns>
        public int SetCardToUsedByCardNumber(string cardNumber,int userID)
        {
            DataTable card = AccessHelper.GetDataSet("select IsUsed from S_Card where CardNumber=?", AccessHelper.CreateParameter("@CardNumber", cardNumber));
            // Return codes are 0 for no card, -1 for already used, 1 when exactly one row was
            // updated, and 0 otherwise.
            if (card.Rows.Count == 0)
                return 0;
            bool isUsed = Convert.ToBoolean(card.Rows[0]["IsUsed"]);
            if (isUsed == false)
            {
                // The update also requires the card's UserID to equal userID. A card bound to
                // another user therefore updates no rows and returns 0.
                int result = AccessHelper.ExecuteCommand("update S_Card set IsUsed=1 where CardNumber=? and IsUsed=0 and UserID="+userID,
                    AccessHelper.CreateParameter("@CardNumber", cardNumber));
                if (result == 1)
                    return 1;
                else
                    return 0;
            }
            else
                return -1;
        }

        /// <summary>
        /// 礼品卡标记为已付款
        /// </summary>
        /// <returns>1-成功；0-失败或没有此卡；-1-已付款</returns>
        public int SetCardToPaiedByCardNumber(string cardNumber, int userID)
        {
            DataTable card = AccessHelper.GetDataSet("select IsPaied from S_Card where CardNumber=?", AccessHelper.CreateParameter("@CardNumber", cardNumber));
            if (card.Rows.Count == 0)
                return 0;
            bool isPaied = Convert.ToBoolean(card.Rows[0]["IsPaied"]);
            if (isPaied == false)
            {
                // Unlike the used update, this one writes userID into the card instead of matching
                // on it, so paying binds the card to that user.
                int result = AccessHelper.ExecuteCommand("update S_Card set IsPaied=1, UserID=" + userID +
                    " where CardNumber=? and IsPaied=0", AccessHelper.CreateParameter("@CardNumber", cardNumber));
                if (result == 1)
                    return 1;
                else
                    return 0;
            }
            else
                return -1;

        }
        #endregion
    }
}
