/*
 * Reads a custom native ad's template ID, asset names, text and image bytes by key, and reports
 * clicks and impressions.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        byte[] GetImageByteArray(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
