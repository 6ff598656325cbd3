/*
 * A purchase identified by product ID that can record how it was resolved.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        void RecordResolution(PurchaseResolutionType resolution);

        string ProductId { get; }
    }
}
