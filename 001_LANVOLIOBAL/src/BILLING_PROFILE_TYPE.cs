namespace LANVOLIO.BAL
{
    /// <summary>
    /// BillingProfileDetails.BillingProfileType values; 3 is the bonus day profile
    /// (EnumHelper.BillingProfileType.Bonus in LANVOLIO.Utility).
    /// </summary>
    public enum BILLING_PROFILE_TYPE
    {
        HOURLY_RATE = 1,
        PER_HOUR_RATE = 2,
        BONUS_DAY = 3
    }
}
