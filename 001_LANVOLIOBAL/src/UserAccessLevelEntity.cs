using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    public class UserAccessLevelEntity : BaseEntity
    {
        /// <summary>
        /// This function returns the list of all User access level found in db.
        /// </summary>
        /// <returns>List of UserAccessLevel</returns>
        public List<UserAccessLevel> GetAllUserAccessLevel()
        {
            // Ordered by ID, so the level order follows the stored IDs.
            return db.UserAccessLevels.OrderBy(x => x.ID).ToList();
        }
    }
}
