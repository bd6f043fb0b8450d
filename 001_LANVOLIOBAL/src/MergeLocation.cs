/*
 * Two plain data holders with no logic: MergeLocationDevice carries location fields, an integer
 * RSLID and a list of ListDeviceTypee entries.
 */
using System.Collections.Generic;
using LANVOLIO.BAL;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    public class ListDeviceTypee
    {
        public int ID { get; set; }
        public string N { get; set; }
        public bool? E { get; set; }
        public bool? M { get; set; }
    }

    public class MergeLocationDevice
    {
        public string LName { get; set; }
        public int RSLID { get; set; }
        public string ACompany { get; set; }
        public List<ListDeviceTypee> lstdevicetype { get; set; }


    }

}
