/*
 * Wraps inventory items in a public field rather than a property, so reflection that enumerates
 * only properties skips it.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    public class ListInventoryResponse : Response
    {
        public List<InventoryResponse> listInventory;
    }
}
