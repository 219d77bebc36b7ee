/*
 * Codes for business errors: business not found, license expired or exceeded, and no teams.
 */
namespace DrariZo.Models.Enums
{
    public enum BusinessErrorCode
    {
        BusinessNotFound,
        BusinessLicenseExpired,
        BusinessLicenseExceeded,
        BusinessHasNoTeams
    }
}
