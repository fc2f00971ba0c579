/*
 * Fourteen results numbered 0 (ValidLicence) to 13 (Unknown); because default is 0, an unset
 * LicCheckResult field reads as ValidLicence.
 */
namespace GardaTra.Components
{
    public enum LicCheckResult
    {
        ValidLicence,
        ValidTrial,
        FirstRun,
        TrialExpired,
        NotFound,
        Expired,
        WrongDomain,
        WrongVersion,
        NoFreeNetworkLicence,
        NoFreeSingleLicence,
        HardwareChanged,
        NoInternet,
        ConnectionFailed,
        Unknown
    }
}
