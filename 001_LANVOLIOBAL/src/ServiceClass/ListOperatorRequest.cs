/*
 * Holds a Response-derived list of operators, and a plain update record pairing an operator ID
 * with an email address.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    public class ListOperatorResponse : Response
    {
        public List<OperatorResponse> listOperator { get; set; }
    }
    public class UpdateOperator
    {
        public long operatorID { get; set; }
        public string emailAddress { get; set; }
    }
}
