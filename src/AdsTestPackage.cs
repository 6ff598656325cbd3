/*
 * Forwards UI button presses to the DMAD singleton: it opens the rate-us and more-games links,
 * shows or hides the banner, and requests an interstitial.
 */
using UnityEngine;

public class AdsTestPackage : MonoBehaviour
{
    void Start(){

    }

    void Update()
    {

    }

    public void RateUS()
    {
        // ShowRateUs also logs an analytics event before it returns the store link that is opened
        // here.
        Application.OpenURL(DMAD.Instance.ShowRateUs());
    }

    public void MoreFun()
    {
        Application.OpenURL(DMAD.Instance.ShowMoreFun());
    }



    public void BannerShow()
    {
        DMAD.Instance.ShowBanner();
    }

    public void BannerHide()
    {
        DMAD.Instance.HideBanner();
    }


    public void showAds()
    {
        DMAD.Instance.ShowInterstitial("Ads");
    }
}
