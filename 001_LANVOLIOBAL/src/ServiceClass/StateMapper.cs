/*
 * Shapes state lookup replies: ListStateResponse extends Response with a list of StateResponse
 * items holding ID, name and abbreviation.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    public class StateMapper
    {
    }

    public class StateResponse
    {
        public int ID { get; set; }

        public string StateName { get; set; }

        public string Abbreviation { get; set; }
    }

    public class ListStateResponse : Response
    {
        public List<StateResponse> listState { get; set; }
    }
}
