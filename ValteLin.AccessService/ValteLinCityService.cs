/*
 * Maps a city ID to its CityName from S_City, returning an empty string when no row matches.
 */
using System.Linq;
using ValteLin.Common;
using System.Data;

namespace ValteLin.AccessService
{
    public class ValteLinCityService : IValteLinCity
    {
        #region IValteLinCity 成员

        public string GetCityByID(int cityID)
        {
           DataTable dt= AccessHelper.GetDataSet("select * from S_City where CityID=" + cityID);
         
            return dt.Rows.Count == 0 ? "" : dt.Rows[0]["CityName"].ToString();
        }

        #endregion
    }
}
