namespace LANVOLIO.BAL
{
    using System;
    using System.Data;
    using System.Linq;
    using LANVOLIO.DAL;
    using LANVOLIO.Utility;

    /// <summary>
    /// Receipt templates, keyed by site and template code.
    /// </summary>
    public class LocationReceiptTemplateEntity : BaseEntity
    {
        /// <summary>
        /// Creates a LocationReceiptTemplate Entity.
        /// </summary>
        /// <returns>Returns a empty LocationReceiptTemplate Entity.</returns>
        public LANVOLIO.DAL.LocationReceiptTemplate Create()
        {
            return db.LocationReceiptTemplates.CreateObject();
        }

        /// <summary>
        /// Save the location Receipt Template data.
        /// </summary>
        /// <param name="locationReceiptTemplate">The LocationReceiptTemplate object.</param>
        public void Save(LANVOLIO.DAL.LocationReceiptTemplate locationReceiptTemplate)
        {
            // This follows the same rule as site saving: a detached template gets both dates and
            // is added, while an attached one only has UpdatedDate refreshed before the save.
            if (locationReceiptTemplate.EntityState == System.Data.Entity.EntityState.Detached)
            {
                //Set Created date.
                locationReceiptTemplate.CreatedDate = DateTime.Now;

                //Set Updated date.
                locationReceiptTemplate.UpdatedDate = DateTime.Now;

                //Add the object.
                db.AddToLocationReceiptTemplates(locationReceiptTemplate);
            }
            else
            {
                //Set Updated date.
                locationReceiptTemplate.UpdatedDate = DateTime.Now;
            }

            db.SaveChanges();
        }

        /// <summary>
        /// Getting the Receipt template content for locationID and with OverrideCarrierCollectionTemplate.
        /// </summary>
        /// /// <param name="locationID">The location ID.</param>     
        /// <returns>Return ReceiptWithLocationTemplateContent.</returns>
        public ReceiptWithLocationTemplateContent GetReceiptWithLocationTemplateContent(int locationID, int templateCode)
        {
            // The stored procedure must return at most one row, or SingleOrDefault throws. When
            // there are no rows the result is null.
            return db.ReceiptWithLocationTemplateContent(locationID, templateCode).SingleOrDefault();
        }

        /// <summary>
        /// Getting the locationReceipt Template data for locationID and with OverrideCarrierCollectionTemplate.
        /// </summary>
        /// /// <param name="locationID">The location ID.</param>     
        /// <returns>Return locationReceipt Template data.</returns>
        public LANVOLIO.DAL.LocationReceiptTemplate GetLocationReceiptTemplateData(int locationID, int templateCode)
        {
            // Each site is expected to have at most one template per code. SingleOrDefault throws
            // if more than one row matches, and returns null when there is none.
            return db.LocationReceiptTemplates.Where(x => x.LocationID == locationID && x.TemplateCode == templateCode).SingleOrDefault();
        }

        /// <summary>
        /// Getting the locationReceipt Template data for locationName and with TemplateCode.
        /// </summary>
        /// /// <param name="locationID">The location Name.</param> 
        /// /// <param name="templateCode">The Template Code.</param>    
        /// <returns>Return Template Content For Location Template.</returns>
        public string GetLocationTemplateContent(string LocationName, TemplateCode templateCode)
        {
            // The enum is converted to its integer value before the query, so the comparison runs
            // against the stored int TemplateCode column.
            int code = Convert.ToInt32(templateCode);
            // The site is matched by name, ignoring case, and deleted sites are skipped. If
            // several undeleted sites share the name, FirstOrDefault picks an arbitrary match.
            var locationReceiptTemplate = (from l in db.Locations
                                           join lrt in db.LocationReceiptTemplates
                                           on l.ID equals lrt.LocationID
                                           where l.LocationName.Equals(LocationName, StringComparison.OrdinalIgnoreCase) && lrt.TemplateCode == code && l.IsDeleted == false
                                           select lrt.TemplateContent).FirstOrDefault();

            // This is null when no matching site or template exists.
            return locationReceiptTemplate;
        }
    }
}
