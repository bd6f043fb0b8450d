using System;
using System.Linq;
using LANVOLIO.DAL;
using System.Data.SqlClient;
using LANVOLIO.Utility;
using System.Data.Entity.Core.Objects;
namespace LANVOLIO.BAL
{
    public class QBBatchSyncDataEntity : BaseEntity
    {
        public QBBatchSyncData GetQBBatchSyncDataByIndexID(long qbBatchIndexID)
        {
            // IndexID is not checked for uniqueness here; the first match is returned, or null.
            return (from x in db.QBBatchSyncDatas
                    where x.IndexID == qbBatchIndexID
                    select x).FirstOrDefault();
        }
        /// <summary>
        /// Gets total count of records present in QBBatchSyncData table
        /// </summary>
        /// <returns>count of records in QBBatchSyncData table</returns>
        public int GetTotalRecordsForQBBatchSync()
        {
            // Counts every row with no filter, including any already synced.
            return db.QBBatchSyncDatas.Count();
        }

        /// <summary>
        /// Sets up data in QBBatchSyncData for sync
        /// </summary>
        /// <param name="updateCompOrderBalance">set to true when data is being refreshed</param>
        public void SetupQBBatchSyncData(bool updateCompOrderBalance)
        {
            // All setup work happens in the stored procedure; nothing is tracked or saved through
            // the context here.
            db.SetupQBDataForSync(updateCompOrderBalance);
        }

    }
}
