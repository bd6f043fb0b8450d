/*
 * Manages Promotion rows through the inherited db, with lookups by ID and by code and location,
 * plus paged listing and counting through a stored procedure in Data and Count modes. Deleted rows
 * stay in the table with IsDeleted set, and every LINQ query skips them. Delete first asks
 * EquipmentOrderDetailEntity whether any order detail uses the promotion, and throws instead of
 * setting the flag when one does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    public class PromotionEntity : BaseEntity
    {
        public Promotion GetByPromotionID(int promotionID)
        {
            return (from x in db.Promotions where x.ID == promotionID && x.IsDeleted == false select x).FirstOrDefault();
        }
        public List<Promotion> GetAllEnablePromotion()
        {
            return (from x in db.Promotions where x.Enable==true && x.IsDeleted == false orderby x.PromotionName select x).ToList();
        }
        public List<PromotionDetail> GetAllPromotionDetail(string sortField, string sortDirection, int pageSize, int pageIndex)
        {
            System.Data.Entity.Core.Objects.ObjectParameter recordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            return db.GetPromotionDetail("Data", pageIndex, pageSize, sortField, sortDirection, recordCount).ToList();
        }
        public int GetNoOfPromotionDetail()
        {
            System.Data.Entity.Core.Objects.ObjectParameter recordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            // Runs the procedure in Count mode with null paging and sort arguments; ToList reads
            // the results so the output parameter is filled before it is converted.
            db.GetPromotionDetail("Count", null, null, null, null, recordCount).ToList();
            return System.Convert.ToInt32(recordCount.Value);
        }

        public Promotion Create()
        {
            return db.Promotions.CreateObject();
        }
        public void Save(Promotion promotion)
        {
            if (promotion.EntityState == System.Data.Entity.EntityState.Detached)
            {
                promotion.CreatedDate = System.DateTime.Now;
                promotion.UpdatedDate = System.DateTime.Now;
                db.AddToPromotions(promotion);
            }
            else
            {
                promotion.UpdatedDate = System.DateTime.Now;
            }
            db.SaveChanges();
        }
        public void Delete(Promotion promotion)
        {
            EquipmentOrderDetailEntity equipmentOrderDetailBO = new EquipmentOrderDetailEntity();
            var equipmentOrderDetail = equipmentOrderDetailBO.GetEquipmentOrderDetailByPromotionID(promotion.ID);
            // An order detail that references this promotion blocks deletion, so callers must
            // catch the exception to show its message.
            if (equipmentOrderDetail != null)
            {
                throw (new System.Exception("Record not deleted successfully due to it's reference in Equipment Order Detail record."));
            }
            else
            {
                promotion.IsDeleted = true;
                this.Save(promotion);
            }
        }
        public bool IsDuplicatePromoCode(string code, int promotionID)
        {
            // Leaving out promotionID lets an edited promotion keep its own code without matching
            // itself; codes are compared with OrdinalIgnoreCase and only among undeleted rows.
            return (from x in db.Promotions
                    where x.PromotionCode.Equals(code, StringComparison.OrdinalIgnoreCase)
                    && x.ID != promotionID && x.IsDeleted == false select x).Any();
        }
        public Promotion GetPromotionDetailByLocationIDNCode(string code, int locationID)
        {
            // Both bounds are inclusive: a promotion with ActivationDate on day 1 and
            // ExpirationDate on day 10 is found at any moment from the first to the second, and
            // the result is null before or after that window.
            return (from x in db.Promotions
                    where x.PromotionCode.Equals(code, StringComparison.OrdinalIgnoreCase)
                    && x.LocationID == locationID
                    && x.ActivationDate <= DateTime.Now && x.ExpirationDate >= DateTime.Now
                    && x.IsDeleted == false
                    select x).FirstOrDefault();
        }
        public Promotion CheckPromoCodeExist(string code, int locationID)
        {
            // Uses the same match as GetPromotionDetailByLocationIDNCode but without the date
            // window, so expired codes and codes not yet active are found too.
            return (from x in db.Promotions
                    where x.PromotionCode.Equals(code, StringComparison.OrdinalIgnoreCase)
                    && x.LocationID == locationID
                    && x.IsDeleted == false
                    select x).FirstOrDefault();
        }
    }

}
