/*
 * Reads and writes QBExchangeHistoryData rows through the db context inherited from BaseEntity,
 * and wraps a db call that lists equipment order details for one order. Lookups skip rows flagged
 * IsDeleted and return null when nothing matches. When several rows match, no ordering is applied,
 * so the first row the query yields is returned. A new row is made with Create, filled in by the
 * caller, then written with Save.
 */
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
namespace LANVOLIO.BAL
{
    public class QBExchangeHistoryDataEntity : BaseEntity
    {
        public QBExchangeHistoryData GetQBExchangeHistoryDataByID(long qbExchangeHistoryID)
        {
            QBExchangeHistoryData obj = db.QBExchangeHistoryDatas.Where(x => x.ID == qbExchangeHistoryID && x.IsDeleted == false).FirstOrDefault();
            return obj;
        }
        public QBExchangeHistoryData GetQBExchangeHistoryDataByQBListID(string qbListID)
        {
            QBExchangeHistoryData obj = db.QBExchangeHistoryDatas.Where(x => x.QBListID == qbListID && x.IsDeleted == false).FirstOrDefault();
            return obj;
        }

        public List<EquipmentOrderDetailForQB> GetEquipmentOrderDetailForQBByEquipmentOrderID(long equipmentOrderID)
        {
            // The db call's results are materialized with ToList, so the whole list is loaded
            // before the method returns.
            return db.GetEquipmentOrderDetailForQB(equipmentOrderID).ToList();
        }

        public QBExchangeHistoryData GetQBExchangeHistoryDataByEntityIdAndEntityTypeId(long entityID, int entityTypeID)
        {
            return db.QBExchangeHistoryDatas.Where(x => x.EntityID == entityID && x.EntityTypeID == entityTypeID && x.IsDeleted == false).FirstOrDefault();
        }
        /// <summary>
        /// Create an QBExchangeHistoryDatas object
        /// </summary>
        /// <returns>QBExchangeHistoryDatas object created</returns>
        public QBExchangeHistoryData Create()
        {
            // CreateObject builds the instance without attaching it, so it stays Detached until
            // Save adds it.
            return db.QBExchangeHistoryDatas.CreateObject();
        }
        /// <summary>
        /// Save QBExchangeHistoryDatas object
        /// </summary>
        /// <param name="qbExchangeHistoryData"></param>
        public void Save(QBExchangeHistoryData qbExchangeHistoryData)
        {
            if (qbExchangeHistoryData.EntityState == System.Data.Entity.EntityState.Detached)
            {
                // Only objects the context does not yet track are added; SaveChanges then writes
                // every pending change in the context, not just this object.
                db.QBExchangeHistoryDatas.AddObject(qbExchangeHistoryData);
            }
            db.SaveChanges();
        }
    }
}
