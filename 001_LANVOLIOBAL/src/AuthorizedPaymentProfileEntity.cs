/*
 * Reads and writes stored payment profiles for customers, treating deletion as a soft flag
 * (IsDeleted) instead of removing the row. Save chooses between insert and update from the
 * entity's tracking state, and both delete paths end in Save. The Delete that takes an id and a
 * customer id first removes the profile at Authorize.Net under the customer's AuthorizedProfileID,
 * then marks the local row deleted. It reports success only through the response status code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    public class AuthorizedPaymentProfileEntity : BaseEntity
    {
        /// <summary>
        /// Get AuthorizedPaymentProfile By ID
        /// </summary>
        /// <param name="authorizedPaymentProfileID"></param>
        /// <returns></returns>
        public AuthorizedPaymentProfile GetAuthorizedPaymentProfileByID(long authorizedPaymentProfileID, Boolean isIncludeDeleted)
        {
            // With isIncludeDeleted true, a soft-deleted profile is still returned; otherwise only
            // live rows match. Either way the result is null when no row has the id.
            if (isIncludeDeleted == true)
            {
                return db.AuthorizedPaymentProfiles.Where(x => x.ID == authorizedPaymentProfileID).FirstOrDefault();
            }
            else
                return db.AuthorizedPaymentProfiles.Where(x => x.ID == authorizedPaymentProfileID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Get All Authorized payment profiles for the given customer
        /// </summary>
        /// <param name="customerID"></param>
        /// <returns></returns>
        public List<AuthorizedPaymentProfile> GetAllAuthorizedPaymentProfileByCustomerID(long customerID)
        {
            // This is today's date at midnight, so any CardExpDate from the start of today onward
            // counts as unexpired and stays in the list, while a card that expired before today is
            // left out.
            DateTime currentdate = DateTime.Now.Date;
            return db.AuthorizedPaymentProfiles.Where(x => x.CustomerID == customerID && x.IsDeleted == false && x.CardExpDate >= currentdate).ToList();
        }


        /// <summary>
        /// Get All CCNumber for the given customer
        /// </summary>
        /// <param name="customerID"></param>
        /// <returns></returns>
        public List<UsedCreditCardDetail> GetUsedCreditCardInfomationByCustomerID(long customerID)
        {
            var usedCreditCardInformation = db.GetUsedCreditCardDetail(customerID).ToList();
            return usedCreditCardInformation;
        }

        /// <summary>
        /// Create AuthorizedPaymentProfile
        /// </summary>
        /// <returns></returns>
        public AuthorizedPaymentProfile Create()
        {
            return db.AuthorizedPaymentProfiles.CreateObject();
        }

        /// <summary>
        /// Save AuthorizedPaymentProfile
        /// </summary>
        /// <param name="authorizedPaymentProfile"></param>
        public void Save(AuthorizedPaymentProfile authorizedPaymentProfile)
        {
            // A Detached entity, such as one from Create, is inserted with both timestamps set; an
            // entity the context already tracks only gets UpdatedDate refreshed.
            if (authorizedPaymentProfile.EntityState == System.Data.Entity.EntityState.Detached)
            {
                authorizedPaymentProfile.CreatedDate = System.DateTime.Now;
                authorizedPaymentProfile.UpdatedDate = System.DateTime.Now;
                db.AddToAuthorizedPaymentProfiles(authorizedPaymentProfile);
            }
            else
            {
                authorizedPaymentProfile.UpdatedDate = System.DateTime.Now;
            }

            // SaveChanges commits every pending change in the context, not just this profile.
            db.SaveChanges();
        }

        /// <summary>
        /// Delete AuthorizedPaymentProfile
        /// </summary>
        /// <param name="authorizedPaymentProfile"></param>
        public void Delete(AuthorizedPaymentProfile authorizedPaymentProfile)
        {
            // This sets IsDeleted to true and saves.
            authorizedPaymentProfile.IsDeleted = true;
            // Only IsDeleted changes, so the row remains, and GetAuthorizedPaymentProfileByID with
            // isIncludeDeleted true can still load it.
            Save(authorizedPaymentProfile);
        }

        /// <summary>
        /// The response's StatusCode is set only on success. When the profile is missing, already
        /// deleted or owned by another customer, or the customer is not found, the status stays as
        /// the new Response left it.
        /// </summary>
        public BAL.ServiceClass.Response Delete(long AuthorizedPaymentProfileID, long customerId)
        {
            LANVOLIO.BAL.ServiceClass.Response response = new LANVOLIO.BAL.ServiceClass.Response();
            AuthorizedPaymentProfileEntity authorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();
            AuthorizedPaymentProfile authorizedPaymentProfile = authorizedPaymentProfileEntity.GetAuthorizedPaymentProfileByID(AuthorizedPaymentProfileID, false);
            if (authorizedPaymentProfile != null && authorizedPaymentProfile.CustomerID == customerId)
            {
                try
                {
                    CustomerEntity customerEntity = new CustomerEntity();
                    Customer customer = customerEntity.GetCustomerByID(customerId);
                    if (customer != null)
                    {
                        AuthorizeNetPaymentUtility ObjAuthorizeNetPaymentUtility = new AuthorizeNetPaymentUtility();
                        // The remote profile is removed before the local flag is set, so if this
                        // call throws, the local row stays live and the status becomes empty.
                        ObjAuthorizeNetPaymentUtility.DeletePaymentProfile(customer.AuthorizedProfileID, authorizedPaymentProfile.PaymentProfileID);
                        authorizedPaymentProfile.IsDeleted = true;
                        authorizedPaymentProfileEntity.Save(authorizedPaymentProfile);
                        response.StatusCode = ServiceClass.ServicesConstant.StatusCode;
                    }
                }
                catch (Exception)
                {
                    // Any exception ends here with an empty status code, whether it comes from the
                    // customer lookup, the remote delete or Save.
                    response.StatusCode = "";
                }
            }
            return response;
        }
    }
}
