/*
 * Nests a two-string auth request and a Response-derived reply inside GPSTrackMapper, so callers
 * name them as GPSTrackMapper.GPSTrackingAUTHRequest and so on.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public  class GPSTrackMapper
    {
        public class GPSTrackingAUTHRequest
        {
            public string RequestFrom { get; set; } 
            public string GUID { get; set; } 
        }

        public class GPSTrackingAUTHResponse : Response
        {
            public string deviceUniqueID { get; set; }
        }

    }
}
