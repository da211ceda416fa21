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

        public bool GetCardUsed(string cardNumber)
        {
            bool dt = Convert.ToBoolean(AccessHelper.GetDataSet("select IsUsed from S_Card where CardNumber=?", AccessHelper.CreateParameter("@CardNumber", cardNumber)).Rows[0]["IsUsed"]);
            return dt;
        }

        public int SetCardToUsedByCardNumber(string cardNumber,int userID)
        {
            bool dt = Convert.ToBoolean(AccessHelper.GetDataSet("select IsUsed from S_Card where CardNumber=?", AccessHelper.CreateParameter("@CardNumber", cardNumber)).Rows[0]["IsUsed"]);
            if (dt == false)
            {
                int result = AccessHelper.ExecuteCommand("update S_Card set IsUsed=1 where CardNumber=? and UserID="+userID,
                    AccessHelper.CreateParameter("@CardNumber", cardNumber));
                if (result == 1)
                    return 1;
                else
                    return 0;
            }
            else
                return -1;
        }

        public int SetCardToPaiedByCardNumber(string cardNumber, int userID)
        {
            bool dt = Convert.ToBoolean(AccessHelper.GetDataSet("select IsPaied from S_Card where CardNumber=?", AccessHelper.CreateParameter("@CardNumber", cardNumber)).Rows[0]["IsPaied"]);
            if (dt == false)
            {
                int result = AccessHelper.ExecuteCommand("update S_Card set IsPaied=1, UserID=" + userID +
                    " where CardNumber=?", AccessHelper.CreateParameter("@CardNumber", cardNumber));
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
