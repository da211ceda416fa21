namespace ValteLin.Common
{
    /// <summary>
    /// GetQuestionCountByCity returns 0 on failure, so a city with no questions looks the same as
    /// an error.
    /// </summary>
    public interface IValteLinQuestion
    {
        /// <summary>
        /// 根据cityID获取该城市的提问条数
        /// </summary>
        /// <returns>0为失败，其余则为成功</returns>
        int GetQuestionCountByCity(int cityID);
        /// <summary>
        /// 创建一个question
        /// </summary>
        /// <param name="userID">提问人</param>
        /// <param name="cityID">提问人城市</param>
        /// <param name="dealID">提问所针对的deal</param>
        /// <param name="question">提问内容</param>
        /// <returns>
        /// true为创建成功
        /// false则为失败
        /// </returns>
        bool  CreateQuestion(int userID, int cityID, int dealID, string question);
    }
}
