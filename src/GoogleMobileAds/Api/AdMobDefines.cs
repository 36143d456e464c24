/*
 * Enums for gender, the one native ad type, and the outcomes of an in-app purchase.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        /// <summary>
        /// Implicit values apply: Unknown 0, Male 1, Female 2.
        /// </summary>
        Unknown,
        Male,
        Female
    }

    public enum NativeAdType
    {
        CustomTemplate
    };

    public enum PurchaseResolutionType
    {
        Failure = 0,
        Success = 1,
        Cancelled = 2,
        InvalidProduct = 3,
    }
}
