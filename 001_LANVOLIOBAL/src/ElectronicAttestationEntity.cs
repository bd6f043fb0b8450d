using System;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Electronic attestation entity class
    /// </summary>
    public class ElectronicAttestationEntity : BaseEntity
    {
        /// <summary>
        /// create Electronic Attestation Object
        /// </summary>
        /// <returns></returns>
        public ElectronicAttestation Create()
        {
            return db.ElectronicAttestations.CreateObject();
        }

        /// <summary>
        /// Save Electronic Attestation 
        /// </summary>
        /// <returns></returns>
        public void Save(ElectronicAttestation electronicAttestation)
        {
            // An EAID of 0 means the attestation has not been stored yet, so it is added before
            // saving.
            if (electronicAttestation.EAID == 0)
            {
                db.AddToElectronicAttestations(electronicAttestation);
            }

            db.SaveChanges();
        }


        /// <summary>
        /// get Electronic Attestation by operator or payor token
        /// </summary>
        /// <returns></returns>
        public ElectronicAttestation GetElectronicAttestationByGuid(string OperatorGuid)
        {
            // One token looks up the record whether it is the operator token or the payor token;
            // the caller cannot tell which one matched.
            return db.ElectronicAttestations.Where(x => x.OperatorToken == OperatorGuid || x.PayorToken == OperatorGuid).FirstOrDefault();
        }


        /// <summary>
        /// get by order id
        /// </summary>
        /// <returns></returns>
        public ElectronicAttestation ElectronicAttestationByOrderId(long OrderId)
        {
            // Returns the first attestation for the order; an order with several sub orders needs
            // the lookup by sub order to pick a given one.
            return db.ElectronicAttestations.Where(x => x.OrderID == OrderId).FirstOrDefault();
        }

        /// <summary>
        /// get by electronic attestation id
        /// </summary>
        /// <returns></returns>
        public ElectronicAttestation ElectronicAttestationByEAID(long EAID)
        {
            return db.ElectronicAttestations.Where(x => x.EAID == EAID).FirstOrDefault();
        }

        /// <summary>
        /// get by order id and sub order id
        /// </summary>
        /// <returns></returns>
        public ElectronicAttestation ElectronicAttestationByOrderIdAndSubOrderId(BAL.ServiceClass.ResendAttestationMapper resendAttestationMapper)
        {
            // Matches the mapper's equipment order id and order detail id against OrderID and
            // SubOrderID.
            return db.ElectronicAttestations.Where(x => x.OrderID == resendAttestationMapper.EquipmentOrderID && x.SubOrderID == resendAttestationMapper.EquipmentOrderDetailID).FirstOrDefault();
        }
    }
}
