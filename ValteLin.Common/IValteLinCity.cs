/*
 * Declares a single lookup that maps a city ID to its name.
 */
namespace ValteLin.Common
{
    public interface IValteLinCity
    {
        /// <summary>
        /// 根据CityID获取CityName
        /// </summary>
        /// <returns>返回CityName字符串</returns>
        string GetCityByID(int cityID);
    }
}
