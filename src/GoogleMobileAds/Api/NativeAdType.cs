/*
 * Lists kinds of native ad; the only kind defined is a custom template, with value zero.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
