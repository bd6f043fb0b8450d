using LANVOLIO.DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Represents LocationCategoryEntity
    /// </summary>
    public class LocationCategoryEntity : BaseEntity
    {
        /// <summary>
        /// Create
        /// </summary>
        /// <returns>Returns LocationCategory</returns>
        public LocationCategory Create()
        {
            return db.LocationCategories.CreateObject();
        }

        /// <summary>
        /// Get location category by id
        /// </summary>
        /// <param name="locationCategoryID">Location category id</param>
        /// <returns>Returns location category</returns>
        public LocationCategory GetLocationCategoryByID(int locationCategoryID)
        {
            // Returns null both when the ID does not exist and when the category is soft-deleted.
            return db.LocationCategories.Where(x => x.ID == locationCategoryID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Get all location category
        /// </summary>
        /// <returns>Returns list of location category</returns>
        public List<LocationCategory> GetAllLocationCategory()
        {
            return db.LocationCategories.Where(x => x.IsDeleted == false).OrderBy (x => x.CategoryName).ToList();
        }

        /// <summary>
        /// Check location category name is already exist.
        /// </summary>
        /// <param name="categoryName">Category name.</param>
        /// <param name="locationCategoryID">LocationCategoryID</param>
        /// <returns> Returns true for duplicate category name otherwise false.</returns>
        public bool IsDuplicateLocationCategoryName(string categoryName, long locationCategoryID)
        {
            // Deleted categories are ignored, so a name freed by a soft delete can be reused.
            // Passing the category's own ID excludes it, so saving an unchanged name is not
            // flagged; passing 0 checks against every category.
            return db.LocationCategories.Any(x => x.CategoryName.Equals(categoryName, StringComparison.OrdinalIgnoreCase)
                                            && (x.ID != locationCategoryID) && x.IsDeleted == false);
        }

        /// <summary>
        /// Save location category
        /// </summary>
        /// <param name="locationCategory">Location Category</param>
        public void Save(LocationCategory locationCategory)
        {
            // A Detached entity has not been added to the context yet, so it is added and gets
            // both dates; an attached entity only gets a new UpdatedDate.
            if (locationCategory.EntityState == System.Data.Entity.EntityState.Detached)
            {
                locationCategory.CreatedDate = DateTime.Now;
                locationCategory.UpdatedDate = DateTime.Now;
                db.AddToLocationCategories(locationCategory);
            }
            else
            {
                locationCategory.UpdatedDate = DateTime.Now;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// Delete location category
        /// </summary>
        /// <param name="locationCategory">Location category</param>
        public void Delete(LocationCategory locationCategory)
        {
            LocationEntity locationEntityDAL = new LocationEntity();
            // Deletion is refused while any location still points at this category, so a category
            // is never soft-deleted out from under a location that uses it.
            if (locationEntityDAL.IsLocationMappedWithCategory(locationCategory.ID))
            {
                throw new Exception("Record not deleted successfully due to it's reference in location record.");
            }
            else
            {
                // Deletion is soft: the row stays and only IsDeleted is set, so lookups, the
                // sorted list and the duplicate-name check all skip it from then on.
                locationCategory.IsDeleted = true;
                this.Save(locationCategory);
            }           
        }

        /// <summary>
        /// Get location category deatail from grid.
        /// </summary>
        /// <param name="sortField">Sort field.</param>
        /// <param name="sortDirection">Sort direction.</param>
        /// <param name="pageSize">Page size.</param>
        /// <param name="pageIndex">Page index.</param>
        /// <returns>Returns list of location category deatail.</returns>
        public List<LocationCategoryDetail> GetLocationCategoryDetail(string sortField, string sortDirection, int pageSize, int pageIndex)
        {
            // The output count parameter is required by the procedure call, but with "Data" only
            // the page rows are returned and the count is discarded.
            System.Data.Entity.Core.Objects.ObjectParameter totalRecords = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            return db.GetLocationCategoryDetail("Data", pageIndex, pageSize, sortField, sortDirection, totalRecords).ToList();
        }

        /// <summary>
        /// Get number of location category.
        /// </summary>
        /// <returns>Returns number of location category.</returns>
        public int GetNoOfLocationCategory()
        {
            System.Data.Entity.Core.Objects.ObjectParameter totalRecords = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            // Calling with "Count" and null paging arguments fills only the output parameter; the
            // rows are enumerated so the procedure runs and the output value is set.
            db.GetLocationCategoryDetail("Count", null, null, null, null, totalRecords).ToList();
            return Convert.ToInt32(totalRecords.Value);
        }
    }
}
