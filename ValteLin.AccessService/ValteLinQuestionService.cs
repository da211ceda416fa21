/*
 * Counts questions per city in C_Question and inserts new ones. Only the question text is bound as
 * a parameter, and the IDs are written into the SQL.
 */
using System.Linq;
using ValteLin.Common;

namespace ValteLin.AccessService
{
    public class ValteLinQuestionService : IValteLinQuestion
    {

        #region IValteLinQuestion 成员

        public int GetQuestionCountByCity(int cityID)
        {
            // count always returns one row, so a city with no questions yields 0.
            int result = AccessHelper.GetScalar("select count(QuestionID) from C_Question WHERE CityID=" + cityID);
            return result;
        }

        public bool CreateQuestion(int userID, int cityID, int dealID, string question)
        {
            int result = AccessHelper.ExecuteCommand("insert into C_Question(UserID, CityID, DealID, Question) " +
                    "values(" + userID + "," + cityID + "," + dealID + ",?)",
                    AccessHelper.CreateParameter("@Question", question));
            if (result == 1)
                return true;
            else
                return false;
        }

        #endregion
    }
}
