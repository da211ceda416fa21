/*
 * Records invitations in C_Invite and marks a user's invitations active.
 */
using ValteLin.Common;

namespace ValteLin.AccessService
{
    public class ValteLinInviteService : IValteLinInvite
    {
        #region IValteLinInvite 成员

        /// <summary>
        /// 创建一个邀请
        /// </summary>
        public bool CreateInvite(int userID, int invitedUserID)
        {
            int result = AccessHelper.ExecuteCommand("insert into C_Invite(UserID, InvitedUserID) " +
                        "values(" + userID + "," + invitedUserID + ")");
            if (result == 1)
                return true;
            else
                return false;
        }

        public bool ActiveInvite(int userID)
        {
            // Success means exactly one row changed. A user with no invite row, or with several
            // rows that all get updated, gets false.
            int result = AccessHelper.ExecuteCommand("update C_Invite set IsActived=1 where UserID=" + userID);
            if (result == 1)
                return true;
            else
                return false;
        }

        #endregion
    }
}
