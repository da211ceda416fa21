/*
 * Reads active advertisements from S_Advertisement, either one by ID or up to adNumber rows for a
 * position. Each result is returned as a DataTable that is empty when nothing matches.
 */
using System.Linq;
using ValteLin.Common;
using System.Data;

namespace ValteLin.AccessService
{
    public class ValteLinAdvertisementService : IValteLinAdvertisement
    {
        #region IValteLinAdvertisement 成员

        public DataTable GetAdByID(int adID)
        {
            DataTable dt = AccessHelper.GetDataSet("select * from S_Advertisement where IsActived=1 and AdID=" + adID);
            return dt;
        }

        public DataTable GetAdByPosition(int adPosition, int adNumber)
        {
            // Top adNumber caps the row count, so adNumber 3 returns at most three ads for the
            // position.
            DataTable dt = AccessHelper.GetDataSet("select Top " + adNumber + " * from S_Advertisement where IsActived=Yes and AdPosition=" + adPosition);
            return dt;
        }

        #endregion
    }
}
