/*
 * Reads and writes users' rental site assignments through the db context inherited from
 * BaseEntity. SaveUserRentalSiteAssignment makes a user's stored assignments match a given list of
 * location IDs. It loads the current rows, adds rows for new IDs through Create and Save, and
 * removes rows for dropped IDs through Delete. Save and Delete each call SaveChanges, so every
 * insert and delete is committed separately, and a failure partway leaves the earlier changes in
 * place.
 */
using LANVOLIO.DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class UserRentalSiteAssignmentEntity : BaseEntity
    {
        /// <summary>
        /// Get User Rental Site Assignment by Location Id
        /// </summary>
        /// <param name="locationID"></param>
        /// <returns></returns>
        public UserRentalSiteAssignment GetUserRentalSiteAssignmentByLocationID(int locationID)
        {
            // Returns the first assignment for the location, or null. Other assignments to the
            // same location are not returned.
            return db.UserRentalSiteAssignments.Where(x => x.RentalSiteLocationID == locationID).FirstOrDefault();
        }

        /// <summary>
        /// Get User Rental Site Assignments by User Id
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<UserRentalSiteAssignment> GetUserRentalSiteAssignmentByUserID(long userID)
        {
            // Returns an empty list, not null, when the user has no assignments.
            return db.UserRentalSiteAssignments.Where(x => x.UserID == userID).ToList();
        }


        /// <summary>
        /// Save all rentalsite assignment to users
        /// </summary>
        /// <param name="rentalSiteIds"></param>
        public void SaveUserRentalSiteAssignment(List<int> rentalSiteIds, long userID)
        {

            List<UserRentalSiteAssignment> listOfRentalSiteAssignment = GetUserRentalSiteAssignmentByUserID(userID);
            List<int> listOfExistingLocationIDs = listOfRentalSiteAssignment.Select(x => x.RentalSiteLocationID).ToList();

            // Except gives set differences with duplicates removed. Example: stored {1,2,3} and
            // requested {2,3,4} give add {4} and delete {1}, leaving 2 and 3 untouched. A null
            // rentalSiteIds makes Except throw.
            List<int> listOfLocationIDsToAdd = rentalSiteIds.Except(listOfExistingLocationIDs).ToList();
            List<int> listOfLocationIDsToDelete = listOfExistingLocationIDs.Except(rentalSiteIds).ToList();

            foreach (int locationID in listOfLocationIDsToAdd)
            {
                UserRentalSiteAssignment newuserRentalSiteAssignment = Create();
                // Convert.ToInt32 throws OverflowException for a userID outside the int range.
                newuserRentalSiteAssignment.UserID = Convert.ToInt32(userID);
                newuserRentalSiteAssignment.RentalSiteLocationID = locationID;
                Save(newuserRentalSiteAssignment);
            }

            foreach (int removeId in listOfLocationIDsToDelete)
            {
                // The row is taken from the list loaded above rather than queried again, so Delete
                // receives the entity the context already tracks.
                UserRentalSiteAssignment userRentalSiteAssignment = listOfRentalSiteAssignment.Where(x => x.UserID == userID && x.RentalSiteLocationID==removeId).FirstOrDefault();
                if (userRentalSiteAssignment != null)
                {
                    Delete(userRentalSiteAssignment);
                }
            }
        }


        /// <summary>
        /// Create User Rental Site Assignment
        /// </summary>
        /// <returns></returns>
        public UserRentalSiteAssignment Create()
        {
            // The new object is not added to the context, so it stays Detached until Save adds it.
            return db.UserRentalSiteAssignments.CreateObject();
        }

        /// <summary>
        /// Save User Rental Site Assignment
        /// </summary>
        /// <param name="userRentalSiteAssignment"></param>
        public void Save(UserRentalSiteAssignment userRentalSiteAssignment)
        {

            // Only objects still Detached, such as those from Create, are added. Tracked ones are
            // saved as they are. SaveChanges also commits any other pending changes in the same
            // context.
            if (userRentalSiteAssignment.EntityState == System.Data.Entity.EntityState.Detached)
            {
                db.AddToUserRentalSiteAssignments(userRentalSiteAssignment);
            }
            db.SaveChanges();
        }

        /// <summary>
        /// Delete User Rental Site Assignment
        /// </summary>
        /// <param name="userRentalSiteAssignment"></param>
        public void Delete(UserRentalSiteAssignment userRentalSiteAssignment)
        {

            // Removes the row outright, unlike UsersEntity.Delete, which only sets a flag.
            db.DeleteObject(userRentalSiteAssignment);
            db.SaveChanges();
        }
    }
}
