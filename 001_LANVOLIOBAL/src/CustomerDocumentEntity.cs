using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// License and other documents of customers and their operators. A row with no OperatorId is
    /// the customer's own document.
    /// </summary>
    public class CustomerDocumentEntity : BaseEntity
    {
        public CustomerDocument Create()
        {
            return db.CustomerDocuments.CreateObject();
        }

        /// <summary>
        /// New documents get both timestamps and are added; tracked ones only get UpdatedDate.
        /// </summary>
        public void Save(CustomerDocument customerDocument)
        {
            if (customerDocument.EntityState == System.Data.Entity.EntityState.Detached)
            {
                customerDocument.CreatedDate = DateTime.Now;
                customerDocument.UpdatedDate = DateTime.Now;
                db.AddToCustomerDocuments(customerDocument);
            }
            else
            {
                customerDocument.UpdatedDate = DateTime.Now;
            }
            db.SaveChanges();
        }

        public CustomerDocument GetCustomerDocumentsById(long id)
        {
            return db.CustomerDocuments.Where(x => x.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// The customer's own document, deleted or not, so a new upload can reuse the row.
        /// </summary>
        public CustomerDocument GetCustomerDocumentsByCustomerId(long customerId)
        {
            return db.CustomerDocuments.Where(x => x.CustomerId == customerId && x.OperatorId == null).FirstOrDefault();
        }

        /// <summary>
        /// All undeleted documents of the customer, its operators' included.
        /// </summary>
        public List<CustomerDocument> GetAllCustomerDocumentsByCustomerId(long customerId)
        {
            return db.CustomerDocuments.Where(x => x.CustomerId == customerId && x.IsDelete == false).ToList();
        }

        /// <summary>
        /// The document of one operator of the customer, deleted or not.
        /// </summary>
        public CustomerDocument GetOperatorDocument(long customerId, long operatorId)
        {
            return db.CustomerDocuments.Where(x => x.CustomerId == customerId && x.OperatorId == operatorId).FirstOrDefault();
        }
    }
}
