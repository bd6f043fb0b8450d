using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
namespace LANVOLIO.BAL
{
    public class StateEntity : BaseEntity
    {
        /// <summary>
        /// function to get state by stateId
        /// </summary>
        /// <param name="stateID"></param>
        /// <returns>State object</returns>
        public State GetStateByID(int stateID)
        {
            // Returns null when no state has this ID.
            State obj = db.States.Where(x => x.ID == stateID).FirstOrDefault();
            return obj;
        }

        /// <summary>
        /// function to get stateid by abbreviation
        /// </summary>
        /// <param name="Abbreviation"></param>
        /// <returns>State id, or 0 if not found</returns>
        public int GetStateIDByAbbreviation(string Abbreviation)
        {
            // The abbreviation match uses the database collation; 0 means not found.
            State obj = db.States.Where(x => x.Abbreviation == Abbreviation).FirstOrDefault();
            if (obj != null)
                return obj.ID;
            else
                return 0;
        }

        /// <summary>
        /// function to get list of all State
        /// </summary>
        /// <returns>List of State object</returns>
        public List<State> GetAllState()
        {
            // Sorted by state name for display.
            return db.States.OrderBy(x => x.StateName).ToList();
        }
    }
}
