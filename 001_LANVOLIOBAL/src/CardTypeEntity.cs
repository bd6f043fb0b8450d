/*
 * Lists every card type row from the inherited db context, sorted by card type name.
 */
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
using LANVOLIO.Utility;

namespace LANVOLIO.BAL
{
    public class CardTypeEntity : BaseEntity
    {
        public List<CardType> GetAllCardType()
        {
            return db.CardTypes.OrderBy(x => x.CardTypeName).ToList();
        }
    }
}
