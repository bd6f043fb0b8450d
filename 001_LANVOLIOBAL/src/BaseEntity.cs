/*
 * Base class for business entities that supplies a data context shared per web request under one
 * fixed key, plus a machine-named logger.
 */
using LANVOLIO.DAL;
using System;

namespace LANVOLIO.BAL
{
    public class BaseEntity
    {
        internal LANVOLIOEntities db;

        public static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Environment.MachineName);
        public BaseEntity()
        {
            if (db == null)
            {
                db = ObjectContextFactory.GetWebRequestScopedDataContext<LANVOLIOEntities>("BasePageKey");
            }
        }
    }
}
