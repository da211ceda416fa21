namespace ValteLin.Common
{
    /// <summary>
    /// Order contract. Both lookups return DataTables read by column index, but only
    /// GetOrderInfoByIDAndUser adds quantity as column 12, so code moving between them must not
    /// assume that column exists. CreateOrder and UpdateOrder share one result convention: 0 fails,
    /// a positive value is the order ID, and -1 means the order already succeeded and cannot
    /// change. SetOrderCurrentStatus takes the expected old status with the new one, and 0 means
    /// success.
    /// </summary>
    public interface IValteLinOrder
    {
        /// <summary>
        /// 根据OrderID获取Order
        /// </summary>
        /// <param name="orderID">OrderID</param>
        /// <returns>列表中列依次为:
        /// 0-userID, 1-dealID, 2-cardID, 3-orderNumber, 4-orderCode, 5-totalPrice,6-orderStatus,7-createDate
        /// 8-paymentDate,9-verifyCode,10-isVerify,11-verifyDate
        /// </returns>
        System.Data.DataTable GetOrderInfoByID(int orderID);

        /// <summary>
        /// 根据用户和订单ID获取Order
        /// </summary>
        /// <param name="orderID">OrderID</param>
        /// <returns>列表中列依次为:
        /// 0-userID, 1-dealID, 2-cardID, 3-orderNumber, 4-orderCode, 5-totalPrice,6-orderStatus,7-createDate
        /// 8-paymentDate,9-verifyCode,10-isVerify,11-verifyDate,12-quantity
        /// </returns>
        System.Data.DataTable GetOrderInfoByIDAndUser(int orderID, int userID);

        /// <summary>
        /// 创建Order
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="dealID">Deal的ID</param>
        /// <param name="quantity">订单中购买的数量</param>
        /// <param name="totalPrice">总共花费的钱</param>
        /// <param name="isHadCard">是否使用会员卡</param>
        /// <param name="cardNumber">会员卡号</param>
        /// <param name="mobileNumber">订单内手机校验码发送的手机号</param>
        /// <returns>返回0为失败，返回正数则为OrderID，返回-1为订单已经成功，不得更改</returns>
        int CreateOrder(int userID, int dealID, int quantity, double totalPrice, bool isHadCard, string cardNumber, string mobileNumber);

        /// <summary>
        /// 修改Order信息
        /// </summary>
        /// <param name="orderID">OrderID</param>
        /// <param name="quantity">订单中购买的数量</param>
        /// <param name="totalPrice">总共花费的钱</param>
        /// <param name="isHadCard">是否使用会员卡</param>
        /// <param name="cardNumber">会员卡号</param>
        /// <param name="mobileNumber">订单内手机校验码发送的手机号</param>
        /// <returns>返回0为失败，返回正数则为OrderID，返回-1为订单已经成功，不得更改</returns>
        int UpdateOrder(int orderID, int quantity, double totalPrice, bool isHadCard, string cardNumber, string mobileNumber);

        /// <summary>
        /// 设置订单用户ID
        /// </summary>
        /// <param name="orderID">OrderID</param>
        /// <param name="userID">UserID</param>
        int SetUserID(int orderID, int userID);

        /// <summary>
        /// 设置订单完成状态
        /// </summary>
        /// <param name="orderID">OrderID</param>
        /// <param name="oldStatus">订单原来状态</param>
        /// <param name="currentStatus">订单当前状态</param>
        /// <returns>0为成功，负数为失败,或原始状态获取不成功</returns>
        int SetOrderCurrentStatus(int orderID, int oldStatus, int currentStatus);
    }
}
