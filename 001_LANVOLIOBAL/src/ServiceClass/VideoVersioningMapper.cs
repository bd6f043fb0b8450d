/*
 * Nests the request and response shapes for device training, agreement text and attestation data
 * inside VideoVersioningMapper, which has no other members. Callers therefore write
 * VideoVersioningMapper.X or use a using static directive, as the ServicesMapper file does.
 */
using LANVOLIO.Utility;
using System;

namespace LANVOLIO.BAL.ServiceClass
{
    public class VideoVersioningMapper
    {
        /// <summary>
        /// Holds one DeviceTrainingAndVideoResponse rather than a collection, and since both types
        /// extend Response, status fields exist on the wrapper and on the inner item.
        /// </summary>
        public class DeviceTrainingAndVideoResponseList : Response
        {
            public DeviceTrainingAndVideoResponse deviceTrainingAndVideoResponseList { get; set; }
        }
        public class DeviceTrainingAndVideoResponse : Response
        {
            public long DeviceTypeID { get; set; }
            public long LocationID { get; set; }
            public string CompanyName { get; set; }
            public string CheckOutText { get; set; }
            public string TrainingVideoURL { get; set; }
            public string TraningVideoText { get; set; }
            public string RentalAgreementText { get; set; }
            public string TermsAndConditionText { get; set; }
            public string ModifiedTermsAndConditionText { get; set; }
            public int? RequestPortal { get; set; }
            public bool IsPayorOperatorSame { get; set; }
            public string PayorName { get; set; }
            public string OperatorName { get; set; }
            public string RentalCompanyName { get; set; }
            public long AttestationID { get; set; }
        }
        public class DeviceTrainingAndVideoRequest
        {
            public long DeviceTypeID { get; set; }
            public long LocationID { get; set; }
            public long CustomerID { get; set; }
            public long AttestationID { get; set; }
            public long OperatorID { get; set; }
            public bool IsDefaultOperator { get; set; }
            public bool RemovedTermsAndConditionCheckbox { get; set; }
        }

        /// <summary>
        /// The sign dates, signed flags and ArrivalDate are nullable while OrderDate is not, so
        /// null marks a value not yet set.
        /// </summary>
        public class AttestationDataByOperatorTokan
        {
            public long OrderPrefixID { get; set; }
            public long DeviceTypeID { get; set; }
            /// <summary>
            /// LocationID is a nullable int here but a long in the request and response types
            /// above, so copying it between them needs a conversion.
            /// </summary>
            public int? LocationID { get; set; }
            public long OrderID { get; set; }
            public DateTime OrderDate { get; set; }
            public DateTime? PayorSignDate { get; set; }
            public DateTime? OperatorSignDate { get; set; }
            public bool? IsOperatorSigned { get; set; }
            public bool? IsPayorSigned { get; set; }
            public int? RequestPortal { get; set; }
            public DateTime? ArrivalDate { get; set; }
            public bool IsPayorOperatorSame { get; set; }
            public long CustomerId { get; set; }
            public long OperatorId { get; set; }
            /// <summary>
            /// The checkbox state is a string here, while DeviceTrainingAndVideoRequest carries it
            /// as the bool RemovedTermsAndConditionCheckbox.
            /// </summary>
            public string TermsAndConditionCheckBox { get; set; }
            public string RentalCompanyName { get; set; }
        }
        public class UpdateAttestationRequest
        {
            /// <summary>
            /// The attestation is identified by GUID text rather than a numeric ID.
            /// </summary>
            public string OperatorGuid { get; set; }
            public bool IsCompletedAttestation { get; set; }
        }
    }
}
