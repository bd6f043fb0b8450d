using System.ComponentModel;

namespace LANVOLIO.Utility
{
    /// <summary>
    /// Message kinds for CommonHelper.ShowMessage. The case variants and spellings are distinct
    /// members because pages use each of them.
    /// </summary>
    public enum MessageType
    {
        Success,
        success,
        Error,
        error,
        ErrorMge,
        Fail,
        Failure,
        Failer,
        Failier,
        Warning,
        warning,
        WarningLoginAttempt,
        Info,
        Information,
        Notification,
        StatusMessage,
        LoginSuccess,
        LoginFailure,
        ForgotPasswordSuccess,
        ForgotPasswordError
    }

    /// <summary>
    /// ReceiptTemplate.TemplateCode values. Codes the code uses as literals (14-17, 21-26, 30, 31)
    /// are left to those callers.
    /// </summary>
    public enum TemplateCode
    {
        REC_NEW_ORDER = 1,
        OrderConfirmationEmail = 2,
        GenericOrderConfirmationEmail = 3,
        KioskOrderTemplateCode = 4,
        MultipleOrderInformationEmail = 5,
        OrderInformationEmaillessthan50miles = 6,
        OrderComporEmail = 7,
        MMSEmailTemplate = 8,
        MMSEmailTemplateWithoutOrder = 9,
        RefundMailTemplate = 10,
        ORDER_REFUND = 11,
        GenericRefundOrderConfirmation = 12,
        RefundOrderConfirmation = 13,
        OperatorSuggestion = 18,
        Operator = OperatorSuggestion,
        OccupantSuggestion = 19,
        Occupant = OccupantSuggestion,
        CustomerScooter = 32,
        CustomerWheelchair = 33,
        CustomerPowerWheelchair = 34,
        CustomerGenericDevice = 35,
        CompanyScooter = 36,
        CompanyWheelchair = 37,
        CompanyPowerWheelchair = 38,
        CompanyGenericDevice = 39,
        RushDelayNotification = 40,
        ManualNotification = 41,
        ResendRecord = 42,
        ReReadRecord = 43,
        ResendAttestation = 44
    }

    /// <summary>
    /// More ReceiptTemplate.TemplateCode values, in the same code space as TemplateCode.
    /// </summary>
    public enum EmailTemplateType
    {
        RetrieveMobileOTP = 31,
        EqOrderPasswordMsgOTP = 45
    }

    /// <summary>
    /// OrderNotificationLog.NotificationType values. 8 is the resent attestation the code writes
    /// as a literal. The description is the push notification title.
    /// </summary>
    public enum NotificationType
    {
        [Description("Rental Reminder")]
        InitialNotificationToPayor = 1,
        [Description("Final Rental Reminder")]
        FinalNotificationToPayor = 2,
        [Description("Rental Charge Notice")]
        NotificationToChargePayor = 3,
        [Description("Extend Order Link")]
        ExtendOrderLinkToCompor = 4,
        Email = 5,
        [Description("Extend Order")]
        ExtendOrder = 6,
        [Description("Electronic Attestation")]
        ElectronicAttestationPayorPortal = 7,
        [Description("Late Return Notice")]
        LateNotificationToPayor = 9,
        [Description("Rental Device Returned")]
        RentalDevivceReturned = 10
    }

    /// <summary>
    /// Written to the same column as NotificationType.
    /// </summary>
    public enum NotificationPortalType
    {
        ElectronicAttestationPayorPortal = 7
    }

    /// <summary>
    /// UserAccessLevel.ID values, also the role IDs of API tokens.
    /// </summary>
    public enum UserAccessType
    {
        Administrator = 1,
        ADMIN = 2,
        USER = 3,
        DRIVER = 4,
        Driver = DRIVER,
        STANDARD_USER = 5,
        Compor = 6,
        Customer = 7,
        MobileCustomer = 8,
        CompanyUser = 9,
        CompanyEmployee = 10
    }

    /// <summary>
    /// Boxes of the terms and conditions. The numbers are stored in
    /// ElectronicAttestation.TermsAndConditionCheckedCheckBox; the names are passed to
    /// CommonLogic.ReplaceTermsAndCondition.
    /// </summary>
    public enum TermsAndConditionCheckBox
    {
        Payor = 1,
        Operator = 2,
        PayorCompany = 3,
        PayorOperatorDifferent = Payor,
        PayorOperatorSame = Operator
    }

    /// <summary>
    /// RefundTransaction.RefundTypeID values (the payment method refunded).
    /// </summary>
    public enum RefundTypeEnum
    {
        Credit = 1,
        COD = 3,
        ChargePO = 6
    }

    public class PaymentOptionEnum
    {
        /// <summary>
        /// RefundTransaction.RefundTypeID values, as RefundTypeEnum.
        /// </summary>
        public enum PaymentOption
        {
            CapturedPaymentProfileRefund = 1,
            RefundPO = 6
        }
    }

    /// <summary>
    /// RefundTransaction.RefundTypeID values, as RefundTypeEnum.
    /// </summary>
    public enum RefundTransactionPaymentType
    {
        CreditCard = 1
    }

    /// <summary>
    /// How an order was paid, as the refund page works it out.
    /// </summary>
    public enum PaymentType
    {
        NoPayment,
        CreditCard,
        Cash,
        CashAndCreditCard,
        PurchaseOrder
    }

    /// <summary>
    /// EquipmentOrderDetail.PaymentMethodID of the delivery fee.
    /// </summary>
    public enum BillingMethodEnum
    {
        OnlyCredit = 1,
        OnlyCash = 3
    }

    /// <summary>
    /// EquipmentOrderDetail.PaymentMethodID values.
    /// </summary>
    public enum PaymentMethodCode
    {
        Credit = 1
    }

    /// <summary>
    /// ElectronicAttestation.RequestPortal values: 1 online order, 2 online company order,
    /// 3 back-office order, 4 back-office company order.
    /// </summary>
    public enum RequestPortal
    {
        APIElectronicAttestationPortal = 2,
        APIElectronicAttestationPortalViaEmail = 3,
        APIPinApplicationAttestationPortalViaEmail = 4
    }

    /// <summary>
    /// ElectronicAttestation.RequestPortal values, as RequestPortal.
    /// </summary>
    public enum AttestationRequestPortal
    {
        OrderConfirmation = 1
    }

    /// <summary>
    /// ElectronicAttestation.RequestPortal values, as RequestPortal.
    /// </summary>
    public enum MMSAttestationTypeCode
    {
        COD = 3,
        ChargePO = 4
    }

    /// <summary>
    /// ElectronicAttestation.RequestPortal values, as RequestPortal.
    /// </summary>
    public enum OrderType
    {
        Billed = 3
    }

    /// <summary>
    /// Labels for log lines.
    /// </summary>
    public enum RequestPortalForElectronicAsseration
    {
        Portal,
        Online
    }

    /// <summary>
    /// Labels for log lines.
    /// </summary>
    public enum LoggerMessageType
    {
        Info,
        InfoOrderSuccess,
        ExcceptionMsg,
        WebService,
        EA_MMS_SMS
    }

    /// <summary>
    /// OrderPrefix rows: EOE, UAT and NuCashDealerOrder are OrderPrefix.ID values; N, O, E and
    /// Suffix are compared by name with OrderPrefix.PrefixType.
    /// </summary>
    public enum OrderPrefixSuffix
    {
        EOE = 1,
        UAT = 2,
        NuCashDealerOrder = 3,
        N,
        O,
        E,
        Suffix
    }

    public class EnumHelper
    {
        /// <summary>
        /// BillingProfileDetail.BillingProfileType values.
        /// </summary>
        public enum BillingProfileType
        {
            Bonus = 3
        }
    }

    /// <summary>
    /// Value of the LoggedOn header: 1 web; the apps send 2 and 3.
    /// </summary>
    public enum LoggedOnType
    {
        Web = 1
    }
}
