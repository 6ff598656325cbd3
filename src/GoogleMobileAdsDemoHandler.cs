using GoogleMobileAds.Api;

/// <summary>
/// Handles in-app purchases for Google Mobile Ads demo app.
/// </summary>
public class GoogleMobileAdsDemoHandler : IDefaultInAppPurchaseProcessor
{
    /// <summary>
    /// Only this SKU is accepted as valid by IsValidPurchase.
    /// </summary>
    readonly string[] validSkus = new string[] { "android.test.purchased" };

    /// <summary>
    /// Process the completed in-app purchase.
    /// </summary>
    public void ProcessCompletedInAppPurchase(IInAppPurchaseResult result)
    {
        // Every completed purchase is finished without any check against validSkus.
        result.FinishPurchase();
    }

    /// <summary>
    /// Determine whether product represented by the SKU is valid
    /// </summary>
    public bool IsValidPurchase(string sku)
    {
        // The comparison is exact and case-sensitive. A null sku matches nothing and returns
        // false.
        foreach(string s in validSkus)
        { if (sku == s) { return true; } }
        return false;
    }

    /// <summary>
    /// When using PlayStore, the application should override this method to make sure
    /// that this method returns the public key from the application's developer
    /// console.
    /// </summary>
    public string AndroidPublicKey {
        get {
            // A null key means no purchase signature is checked against a public key.
            return null; }
    }
}
