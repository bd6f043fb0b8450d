/*
 * Wraps two db calls for operator sign-on file locations: one passes a location-wise device ID
 * string to SignOnFileDeviceOperation without reading any result, and the other returns a count.
 */
using LANVOLIO.DAL;
using System.Linq;
namespace LANVOLIO.BAL
{
    public class SignOnFileLocationEntity : BaseEntity
    {
        public void SignOnFileLocationInsertNDelete(string locationWiseDeviceIDString, int operatorSignOnFileID, bool isSuperAdmin, long userID)
        {
            db.SignOnFileDeviceOperation(locationWiseDeviceIDString, operatorSignOnFileID, isSuperAdmin, userID);
        }

        public int GetCountNonRentalSingOnLocaionByUserID(int operatorSignOnFileID, long userID)
        {
            // Only the first value of the result is used, and an empty result converts to 0.
            return System.Convert.ToInt32(db.CountNonRentalSingOnLocaionByUserID(operatorSignOnFileID, userID).FirstOrDefault());
        }
    }
}
