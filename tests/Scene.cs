/*
 * Base class for the mini-game tests. The constructor resets the static Engine, so each test
 * instance starts with no objects. Static helpers build named objects, components, sprites,
 * buttons and the ad controller, simulate taps, count analytics events and compare positions
 * within 0.01. Parallel runs are turned off because every test drives the same static Engine.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine and builds the objects its scripts look up.
public abstract class Scene
{
    /// <summary>
    /// One sixtieth of a second, used to step a single frame.
    /// </summary>
    protected const float Frame = 1f / 60;

    protected Scene()
    {
        Engine.Reset();
    }

    /// <summary>
    /// The position is set before the parent, and Unity's parent setter keeps the world position,
    /// so x and y are world coordinates. z is always 0.
    /// </summary>
    protected static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    protected static T Add<T>(string name) where T : Component
    {
        return Obj(name).AddComponent<T>();
    }

    protected static Sprite Sprite(string name)
    {
        return new Sprite { name = name };
    }

    protected static Transform Find(string name)
    {
        // Throws if no active object has this name, because GameObject.Find then returns null.
        return GameObject.Find(name).transform;
    }

    // The ad controller as the first scene holds it, its ids set before it wakes.
    protected static DMAD Ads(string crossPromoId = "cross-promo")
    {
        // The object is built inactive so that the ids are in place before activation runs the
        // controller's wake-up.
        GameObject go = new GameObject("DMAD");
        go.SetActive(false);
        DMAD ads = go.AddComponent<DMAD>();
        ads.gPBannerID = "banner";
        ads.gPInterstitialID = "interstitial";
        ads.gPCrossPromoID = crossPromoId;
        ads.gPRewardedID = "rewarded";
        ads.bundleIdentifier = "com.example.pizza";
        ads.gameAccount = GameAccount.ObleRa_Android;
        go.SetActive(true);
        return ads;
    }

    // A scene button: a press on it sends message to target's object.
    protected static tk2dButton Button(GameObject go, Component target, string message)
    {
        go.AddComponent<BoxCollider>();
        tk2dButton button = go.AddComponent<tk2dButton>();
        button.targetObject = target.gameObject;
        button.messageName = message;
        return button;
    }

    protected static void Tap(GameObject go)
    {
        // Presses at the object's own position and releases with no frame in between, which makes
        // a single click.
        Engine.Press(go, go.transform.position);
        Engine.Release();
    }

    protected static int Count(string analyticsEvent)
    {
        // Counts exact matches of the event name among the recorded events.
        return Engine.AnalyticsEvents.FindAll(e => e == analyticsEvent).Count;
    }

    protected static void Near(float expected, float actual)
    {
        // The range is inclusive, so actual must lie within 0.01 of expected on either side.
        Assert.InRange(actual, expected - 0.01f, expected + 0.01f);
    }

    protected static void At(float x, float y, Transform t)
    {
        // Checks x and y only; z is ignored.
        Near(x, t.position.x);
        Near(y, t.position.y);
    }
}
