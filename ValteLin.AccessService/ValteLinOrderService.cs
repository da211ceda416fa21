/*
 * Creates, updates and reads orders, writing to C_Order and reading from the vw_OrderInfo view.
 * CreateOrder inserts a row and reads back the highest OrderID under a shared lock. The other
 * setters report success only when exactly one row changed.
 */
using System;
using System.Linq;
using ValteLin.Common;
using System.Data;

namespace ValteLin.AccessService
{
    public class ValteLinOrderService : IValteLinOrder
    {
        /// <summary>
        /// 新建订单与读取其ID之间不插入其他订单
        /// </summary>
        private static readonly object createOrderLock = new object();

        #region IValteLinOrder 成员

        public DataTable GetOrderInfoByID(int orderID)
        {
            DataTable dt = AccessHelper.GetDataSet("select * from vw_OrderInfo where OrderID=" + orderID);
            return dt;
        }

        public int CreateOrder(int userID, int dealID, int quantity, double totalPrice, bool isHadCard, string cardNumber, string mobileNumber)
        {
            // The lock is static, so it covers every instance in the process, but it orders
            // CreateOrder calls only against each other, not against other writers of C_Order.
            lock (createOrderLock)
            {
                // Numbers and isHadCard go into the SQL text through their ToString forms, so a
                // bool becomes True or False. The card and mobile numbers bind in that order to
                // the two ? markers, with null becoming an empty string.
                int result = AccessHelper.ExecuteCommand("insert into C_Order(UserID, DealID, Quantity, TotalPrice, IsHadCard, CardNumber, MobileNumber) " +
                        "values(" + userID + "," + dealID + "," + quantity + "," + totalPrice + "," + isHadCard + ",?,?)",
                        AccessHelper.CreateParameter("@CardNumber", cardNumber),
                        AccessHelper.CreateParameter("@MobileNumber", mobileNumber));
                // The new ID is taken as the largest OrderID in the table, which is why the insert
                // and this read stay inside the lock.
                if (result == 1)
                    return AccessHelper.GetScalar("select Top 1 OrderID from C_Order order by OrderID DESC");
                else
                    return 0;
            }
        }

        public int UpdateOrder(int orderID, int quantity, double totalPrice, bool isHadCard, string cardNumber, string mobileNumber)
        {
            int result = AccessHelper.ExecuteCommand("update C_Order set Quantity=" + quantity + ", TotalPrice=" + totalPrice + ", IsHadCard=" + isHadCard +
                ", CardNumber=?, MobileNumber=? where OrderID=" + orderID,
                AccessHelper.CreateParameter("@CardNumber", cardNumber),
                AccessHelper.CreateParameter("@MobileNumber", mobileNumber));
            if (result == 1)
                return 1;
            else
                return 0;
        }

        public int SetUserID(int orderID, int userID)
        {
            // A result of 0 covers both a missing order and an order with no UserID yet. For a
            // missing order the update changes nothing and 0 is returned. An order that already
            // has a user returns -1.
            int orderUserID = AccessHelper.GetScalar("select UserID from C_Order where OrderID=" + orderID);
            if (orderUserID == 0)
            {
                int result = AccessHelper.ExecuteCommand("update C_Order set UserID=" + userID + " where OrderID=" + orderID);
                if (result == 1)
                    return 1;
                else
                    return 0;
            }
            return -1;
        }

        public DataTable GetOrderInfoByIDAndUser(int orderID, int userID)
        {
            DataTable order = AccessHelper.GetDataSet("select * from vw_OrderInfo where OrderID=" + orderID + " AND UserID=" + userID);
            if (order == null)
                return null;

            return order;
        }

        public int SetOrderCurrentStatus(int orderID, int oldStatus, int currentStatus)
        {
            // An unchanged status returns immediately without writing, and a failed update returns
            // -1.
            if (oldStatus == currentStatus)
                return oldStatus;

            int result = AccessHelper.ExecuteCommand("update C_Order set OrderStatus=" + currentStatus +
                " where OrderID=" + orderID);
            if (result == 1)
                return currentStatus;
            else
                return -1;
        }

        #endregion
    }
}
