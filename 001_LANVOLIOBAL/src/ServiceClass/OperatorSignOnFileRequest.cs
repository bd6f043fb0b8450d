/*
 * Queries by operator, location and device type, and the reply extends Response with a single
 * hasSigned flag, Boolean being C#'s bool.
 */
using System;

namespace LANVOLIO.BAL.ServiceClass
{
    public class OperatorSignOnFileRequest
    {
        public long OperatorID { get; set; }
        public int LocationID { get; set; }
        public int DeviceTypeID { get; set; }
    }

    public class OperatorSignOnFileResponse : Response
    {
        public Boolean hasSigned { get; set; }
    }
}
