/*
 * Creates, saves and looks up named settings. Save adds a detached setting before committing, and
 * lookup by exact name returns the first match or null.
 */
using LANVOLIO.DAL;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class LANVOLIOSettingEntity : BaseEntity
    {
        public LANVOLIOSetting Create()
        {
            return db.LANVOLIOSettings.CreateObject();
        }

        public void Save(LANVOLIOSetting lanvolioSetting)
        {
            if (lanvolioSetting.EntityState == System.Data.Entity.EntityState.Detached)
            {
                db.AddToLANVOLIOSettings(lanvolioSetting);
            }
            db.SaveChanges();
        }

        public LANVOLIOSetting GetLANVOLIOSettingValueByName(string name)
        {
            return db.LANVOLIOSettings.Where(x => x.Name == name).FirstOrDefault();
        }
    }
}
