using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.BAL.ServiceClass;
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

        /// <summary>
        /// get attestation data by operator or payor token
        /// </summary>
        /// <returns>null when no attestation has the token</returns>
        public VideoVersioningMapper.AttestationDataByOperatorTokan AttestationDataByOperatorTokan(string OperatorGuid)
        {
            return GetAttestationData(GetElectronicAttestationByGuid(OperatorGuid));
        }

        /// <summary>
        /// get attestation data by order id and sub order id
        /// </summary>
        /// <returns>null when the order has no attestation</returns>
        public VideoVersioningMapper.AttestationDataByOperatorTokan GetElectronicAttestationByOrderId(long OrderId, long SubOrderId)
        {
            // A sub order id of 0 takes the first attestation of the order.
            ElectronicAttestation electronicAttestation = db.ElectronicAttestations.Where(x => x.OrderID == OrderId && (SubOrderId == 0 || x.SubOrderID == SubOrderId)).FirstOrDefault();
            return GetAttestationData(electronicAttestation);
        }

        /// <summary>
        /// get the signed attestations of a payor (customer id) or of an operator
        /// </summary>
        /// <returns>one row per attestation, newest sign date first</returns>
        public List<ElectronicAttestationMapper> GetAttestaionOfUser(long id, bool isOperator, string searchText)
        {
            var attestations = isOperator
                ? db.ElectronicAttestations.Where(x => x.OperatorID == id && x.OperatorSignDate != null)
                : db.ElectronicAttestations.Where(x => x.PayorId == id && x.PayorSignDate != null);

            var rows = (from ea in attestations
                        join o in db.EquipmentOrders on ea.OrderID equals o.ID
                        from d in db.EquipmentOrderDetails
                        where d.EquipmentOrderID == o.ID && (ea.SubOrderID == null || ea.SubOrderID == 0 || d.ID == ea.SubOrderID)
                        select new { ea, o, d, d.DeviceType.DeviceTypeName, o.Location.LocationName }).ToList();

            // One row per attestation: without a sub order the first order line is shown.
            List<ElectronicAttestationMapper> lstElectronicAttestationMapper = rows.GroupBy(x => x.ea.EAID).Select(g => g.OrderBy(x => x.d.ID).First())
                .Select(x => new ElectronicAttestationMapper
                {
                    ID = x.o.ID,
                    SubOrderID = x.d.ID,
                    OrderPrefixID = x.o.OrderPrefixID,
                    PayorSignDate = x.ea.PayorSignDate,
                    OperatorSignDate = x.ea.OperatorSignDate,
                    DateShown = Convert.ToDateTime(isOperator ? x.ea.OperatorSignDate : x.ea.PayorSignDate),
                    DeviceTypeName = x.DeviceTypeName,
                    ArrivalDate = x.d.ArrivalDate,
                    DepartureDate = x.d.DepartureDate,
                    LocationName = x.LocationName,
                    LocationId = Convert.ToInt64(x.o.PickupLocationID),
                    IsPrimaryOrder = x.o.IsPrimaryOrder,
                    ExtensionNumber = x.d.ExtensionNumber,
                    IsOnlineOrder = x.o.IsOnlineOrdered,
                    PrimaryOrderID = x.o.PrimaryOrderId
                }).ToList();

            if (!string.IsNullOrEmpty(searchText))
            {
                lstElectronicAttestationMapper = lstElectronicAttestationMapper.Where(x => Convert.ToString(x.ID).Contains(searchText)
                    || (x.LocationName ?? string.Empty).IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0
                    || (x.DeviceTypeName ?? string.Empty).IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            }

            return lstElectronicAttestationMapper.OrderByDescending(x => x.DateShown).ToList();
        }

        private VideoVersioningMapper.AttestationDataByOperatorTokan GetAttestationData(ElectronicAttestation electronicAttestation)
        {
            if (electronicAttestation == null)
            {
                return null;
            }

            // The order line is the attestation's sub order, or the first line of the order.
            EquipmentOrder equipmentOrder = db.EquipmentOrders.Where(x => x.ID == electronicAttestation.OrderID).FirstOrDefault();
            long subOrderID = Convert.ToInt64(electronicAttestation.SubOrderID);
            EquipmentOrderDetail equipmentOrderDetail = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == electronicAttestation.OrderID && (subOrderID == 0 || x.ID == subOrderID)).FirstOrDefault();

            return new VideoVersioningMapper.AttestationDataByOperatorTokan
            {
                OrderID = electronicAttestation.OrderID,
                OrderPrefixID = equipmentOrder.OrderPrefixID,
                OrderDate = equipmentOrder.CreatedDate,
                LocationID = equipmentOrder.PickupLocationID,
                RentalCompanyName = equipmentOrder.Location != null ? equipmentOrder.Location.CompanyName : null,
                DeviceTypeID = equipmentOrderDetail != null ? equipmentOrderDetail.DeviceTypeID : 0,
                ArrivalDate = equipmentOrderDetail != null ? equipmentOrderDetail.ArrivalDate : (DateTime?)null,
                PayorSignDate = electronicAttestation.PayorSignDate,
                OperatorSignDate = electronicAttestation.OperatorSignDate,
                IsPayorSigned = electronicAttestation.PayorStatus,
                IsOperatorSigned = electronicAttestation.OperatorStatus,
                RequestPortal = electronicAttestation.RequestPortal,
                IsPayorOperatorSame = electronicAttestation.IsPayorOperatorSame,
                CustomerId = electronicAttestation.PayorId,
                OperatorId = Convert.ToInt64(electronicAttestation.OperatorID),
                TermsAndConditionCheckBox = electronicAttestation.TermsAndConditionCheckedCheckBox
            };
        }
    }
}
