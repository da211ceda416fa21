using System.Data;
namespace ValteLin.Common
{
    /// <summary>
    /// ValteLin 充值卡接口定义
    /// </summary>
    public interface IValteLinCard
    {
        /// <summary>
        /// 根据卡ID获取充值卡资料
        /// </summary>
        /// <param name="cardID">卡ID</param>
        /// <returns>列表中列依次为:
        /// 0-userID, 1-cardNumber, 2-cardValue, 3-cardDateProduced, 4-supplierID, 5-cardIsUsed,6-cardDateUsed,7-operatorID
        /// </returns>
        DataTable GetCardByID(int cardID);

        /// <summary>
        /// 根据卡号获取充值卡资料
        /// </summary>
        /// <param name="cardNumber">卡号</param>
        /// <returns>列表中列依次为:
        /// 0-userID, 1-cardNumber, 2-cardValue, 3-cardDateProduced, 4-supplierID, 5-cardIsUsed,6-cardDateUsed,7-operatorID
        /// </returns>
        DataTable GetCardByCardNumber(string cardNumber);


        /// <summary>
        /// 判断会员充值卡是否已被使用
        /// </summary>
        /// <param name="cardNumber">卡号</param>
        /// <returns>已被使用为True,没被使用或记录没找到为False</returns>
        bool GetCardUsed(string cardNumber);

        /// <summary>
        /// 设置会员充值卡为已使用
        /// </summary>
        /// <param name="cardNumber">卡号</param>
        /// <returns>1为成功, 0为卡号或密码不对,-1为邮件已被使用,-2未知错误</returns>
        int SetCardToUsedByCardNumber(string cardNumber, int userID);

        /// <summary>
        /// 设置会员充值卡为已使用
        /// </summary>
        /// <param name="cardNumber">卡号</param>
        /// <returns>1为成功, 0为卡号或密码不对,-1为邮件已被使用,-2未知错误</returns>
        int SetCardToPaiedByCardNumber(string cardNumber, int userID);
    }
}
