// The start: the host's part of the first scene and no more. It builds the scene's persistent
// objects with their inspector fields set before they wake, runs frames, presses the
// AdsTestPackage hooks as the scene's buttons would, and prints what came back.
using System;
using UnityEngine;

static class Program
{
    static void Main()
    {
        GameObject adsObject = new GameObject("DMAD");
        adsObject.SetActive(false);
        DMAD ads = adsObject.AddComponent<DMAD>();
        ads.gPBannerID = "example-banner";
        ads.gPInterstitialID = "example-interstitial";
        ads.gPCrossPromoID = "example-cross-promo";
        ads.gPRewardedID = "example-rewarded";
        ads.bundleIdentifier = "com.example.pizzamaker.game";
        ads.gameAccount = GameAccount.MelviVio_Android;
        adsObject.SetActive(true);

        GameObject music = new GameObject("BgSound");
        foreach (string track in new[] { "s_bg", "s_bg2" })
        {
            GameObject source = new GameObject(track);
            source.AddComponent<AudioSource>();
            source.transform.parent = music.transform;
        }
        music.AddComponent<BgSoundScript>();
        new GameObject("Links").AddComponent<Links_Fun>();
        AdsTestPackage buttons = new GameObject("AdsTestPackage").AddComponent<AdsTestPackage>();

        Engine.Step(1);
        buttons.showAds();
        Engine.Step(1);
        buttons.BannerHide();
        buttons.BannerShow();
        buttons.RateUS();
        buttons.MoreFun();
        Engine.Step(1);

        Console.WriteLine();
        Console.WriteLine("Analytics events: " + string.Join(", ", Engine.AnalyticsEvents));
        foreach (string url in Engine.OpenedUrls) Console.WriteLine("URL opened: " + url);
        foreach (string track in new[] { "s_bg", "s_bg2" })
            if (GameObject.Find(track).GetComponent<AudioSource>().isPlaying) Console.WriteLine("Background track playing: " + track);
    }
}
