/*
 * Names two setting keys as enum members, implicitly numbered 0 and 1.
 */
using LANVOLIO.DAL;

namespace LANVOLIO.BAL.ServiceClass
{
    public enum LANVOLIOSettingLookUp
    {
        StateIssuedIDAndDriverLicenseMandatoryForCashRentalKey,
        StateIssuedIDAndDriverLicenseMandatoryForComplementaryKey
    }
}
