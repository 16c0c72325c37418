/*
 * Access states for a time package: active, expired, or none.
 */
namespace License.Core.TimePackage
{
    public enum TimePackageAccessStatus
    {
        Active,
        Expired,
        None
    }
}
