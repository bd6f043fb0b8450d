/*
 * Manages ReceiptTemplate rows: a sorted listing of live templates, lookups by ID or template
 * code, a location-aware listing from a db call, and saving with an UpdatedDate stamp. Lookups
 * ignore rows flagged IsDeleted and return null when none match.
 */
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
namespace LANVOLIO.BAL
{
    public class ReceiptTemplateEntity : BaseEntity
    {
        public List<ReceiptTemplate> GetAllActiveReceiptTemplate(string sortField, string sortDirection)
        {
            List<ReceiptTemplate> receiptTemplateList = new List<ReceiptTemplate>();
            // Both arguments are compared case-insensitively and must not be null, since ToLower
            // would throw; any direction other than "asc", such as "DESC", sorts descending.
            if (sortDirection.ToLower() == "asc")
            {
                // Only "id" and "fullname" are handled, and "fullname" orders by TemplateName; any
                // other field leaves the empty list created above, so the caller gets no rows
                // rather than an error.
                if (sortField.ToLower() == "id")
                {
                    receiptTemplateList = db.ReceiptTemplates.Where(x => x.IsDeleted == false).OrderBy(x => x.ID).ToList();
                }
                else if (sortField.ToLower() == "fullname")
                {
                    receiptTemplateList = db.ReceiptTemplates.Where(x => x.IsDeleted == false).OrderBy(x => x.TemplateName).ToList();
                }
            }
            else
            {
                if (sortField.ToLower() == "id")
                {
                    receiptTemplateList = db.ReceiptTemplates.Where(x => x.IsDeleted == false).OrderByDescending(x => x.ID).ToList();
                }
                else if (sortField.ToLower() == "fullname")
                {
                    receiptTemplateList = db.ReceiptTemplates.Where(x => x.IsDeleted == false).OrderByDescending(x => x.TemplateName).ToList();
                }
            }
            return receiptTemplateList;
        }
        public ReceiptTemplate GetReceiptTemplateByID(int ID)
        {
            ReceiptTemplate receiptTemplateObj = db.ReceiptTemplates.Where(x => x.ID == ID && x.IsDeleted == false).FirstOrDefault();
            return receiptTemplateObj;
        }

        /// <summary>
        /// Save ReceiptTemplate object
        /// </summary>
        /// <param name="receiptTemplate"></param>
        public void Save(ReceiptTemplate receiptTemplate)
        {
            // UpdatedDate is stamped on both paths; only detached (new) templates are added to the
            // context before SaveChanges writes all pending changes.
            if (receiptTemplate.EntityState == System.Data.Entity.EntityState.Detached)
            {
                receiptTemplate.UpdatedDate = System.DateTime.Now;
                db.ReceiptTemplates.AddObject(receiptTemplate);
            }
            else
            {
                receiptTemplate.UpdatedDate = System.DateTime.Now;
            }

            db.SaveChanges();
        }
        public ReceiptTemplate GetReceiptTemplateByTemplateCode(int templateCode)
        {
            ReceiptTemplate obj = db.ReceiptTemplates.Where(x => x.TemplateCode == templateCode && x.IsDeleted == false).FirstOrDefault();
            return obj;
        }
        public ReceiptTemplate GetReceiptTemplateByTemplateCodeBYID()
        {
            // The template code 14 is fixed here instead of taken from a parameter; otherwise this
            // matches GetReceiptTemplateByTemplateCode.
            ReceiptTemplate obj = db.ReceiptTemplates.Where(x => x.TemplateCode == 14 && x.IsDeleted == false).FirstOrDefault();
            return obj;
        }

        public ReceiptTemplate GetRewardPolicyTemplateByTemplateCodeBYID()
        {
            // Same lookup as above, with the fixed code 17.
            ReceiptTemplate obj = db.ReceiptTemplates.Where(x => x.TemplateCode == 17 && x.IsDeleted == false).FirstOrDefault();
            return obj;
        }
        public List<GetAllActiveReceipttemplateWithLocation> GetReceiptTemplateWithLocation(int locationId, string sortField, string sortDirection)
        {
            // Sort field, direction and location are passed to the db call in a different order
            // than this method receives them.
            return db.GetAllActiveReceipttemplateWithLocation(sortField, sortDirection, locationId).ToList();
        }

        public List<ReceiptTemplate> GetAllTemplates()
        {
            // No OrderBy is applied, so rows come back in whatever order the database returns
            // them.
            return db.ReceiptTemplates.Where(x => x.IsDeleted != true).ToList();
        }
    }
}
