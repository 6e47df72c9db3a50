/*
 * Gender values with fixed integers; Unknown is zero, so it is the default.
 */
namespace GoogleMobileAds.Api {
    public enum Gender {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
