using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Security questions are listed alphabetically by their text.
    /// </summary>
    public class SecurityQuestionEntity : BaseEntity
    {
        /// <summary>
        /// This function returns the list of all security question found in db.
        /// </summary>
        /// <returns>List of SecurityQuestion</returns>
        public List<SecurityQuestion> GetAllSecurityQuestionList()
        {
            return db.SecurityQuestions.OrderBy(x=>x.SecurityQuestionText).ToList();
        }
    }
}
