/*
 * Wraps a list of LocationResponse items in a Response-derived reply.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    public class ListLocationResponse : Response
    {
        public List<LocationResponse> ListLocation { get; set; }
    }
}
