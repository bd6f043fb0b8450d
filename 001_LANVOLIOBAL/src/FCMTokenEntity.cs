/*
 * Keeps one device token row per user: AddUpdateToken loads the row by UserID or starts a new one,
 * copies the mapper's fields onto it and saves. It returns the mapper carrying the row's ID and
 * the service status code.
 */
using System.Linq;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using System.Data.SqlClient;
using LANVOLIO.Utility;

namespace LANVOLIO.BAL
{
    public class FCMTokenEntity : BaseEntity
    {
        public FCMTokenMapper AddUpdateToken(FCMTokenMapper fCMTokenMapper)
        {
            FCMToken _fCMToken = db.FCMTokens.Where(x => x.UserID == fCMTokenMapper.UserID).FirstOrDefault();
            if (_fCMToken == null)
            {
                _fCMToken = new FCMToken();
            }
            _fCMToken.DeviceToken = fCMTokenMapper.DeviceToken;
            _fCMToken.HardwareNo = fCMTokenMapper.HardwareNo;
            _fCMToken.LoggedOn = fCMTokenMapper.LoggedOn;
            _fCMToken.UserID = fCMTokenMapper.UserID;
            _fCMToken.UserRole = 8;

            // A loaded row has a positive ID; a new row keeps ID 0 until it is added and
            // SaveChanges assigns one, which is then copied back.
            if (_fCMToken.ID > 0)
            {
                db.SaveChanges();
            }
            else
            {
                db.FCMTokens.AddObject(_fCMToken);
            }
            db.SaveChanges();

            fCMTokenMapper.ID = _fCMToken.ID;
            fCMTokenMapper.StatusCode = ServicesConstant.StatusCode;
            return fCMTokenMapper;
        }
    }
}
