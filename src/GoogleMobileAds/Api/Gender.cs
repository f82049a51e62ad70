/*
 * Gender values for the ads API, and since Unknown is 0, default(Gender) is Unknown.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male,
        Female,
    }
}
