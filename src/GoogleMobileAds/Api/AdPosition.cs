/*
 * Two banner placements, top and bottom, each with a fixed integer value.
 */
namespace GoogleMobileAds.Api {
    public enum AdPosition {
        Top = 0,
        Bottom = 1
    }
}
