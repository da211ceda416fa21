namespace ValteLin.Common
{
    /// <summary>
    /// Records who invited whom. ActiveInvite takes the invited user's ID, not the inviter's.
    /// </summary>
    public interface IValteLinInvite
    {
        /// <summary>
        /// 创建被邀请的用户
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="invitedUserID">被邀请的用户ID</param>
        /// <returns>成功为True，不成功为False</returns>
        bool CreateInvite(int userID, int invitedUserID);

        /// <summary>
        /// 将被邀请的用户标记成活动用户
        /// </summary>
        /// <param name="userID">被邀请的用户ID</param>
        /// <returns>成功为True，不成功为False</returns>
        bool ActiveInvite(int userID);
    }
}
