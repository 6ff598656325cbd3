/*
 * Checks the menu scripts: the pause menu fanning its buttons out and folding them back, its
 * facebook, close and home buttons, the back button and Escape, background music switching tracks
 * when a second music object starts, and the tap sparkle following a press. Each test builds the
 * named objects, steps time through Engine and checks positions, colliders, the loaded level,
 * opened URLs and playing sounds.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void PauseMenuFansOutCollapsesAndLeaves()
    {
        // Level 4 is loaded first so the later move to level 0 can be seen.
        Application.LoadLevel(4);
        Ads();
        Links_Fun links = Add<Links_Fun>("Links");
        Add<Pause_Menu_New>("Menu");
        GameObject pause = Obj("PauseBtn", 3, 4);
        pause.AddComponent<BoxCollider>();
        pause.AddComponent<Pause_Menu_Get_Name>();
        string[] names = { "rate", "back", "home", "restart", "close", "fb" };
        foreach (string name in names)
        {
            // Every menu button starts as a child placed on the pause button, with its collider
            // off.
            GameObject button = Obj(name, 3, 4, pause);
            button.AddComponent<BoxCollider>().enabled = false;
            button.AddComponent<Pause_Menu_Get_Name>();
        }
        Engine.Step(Frame);

        // After 0.6 s the buttons have fanned out, for example home to local x about 0.86 and
        // close to local y about -3.07, and all their colliders are on.
        Tap(pause);
        Engine.Step(0.6f);
        Near(0.86f, Find("home").localPosition.x);
        Near(-3.07f, Find("close").localPosition.y);
        foreach (string name in names) Assert.True(Find(name).GetComponent<BoxCollider>().enabled);

        Tap(GameObject.Find("fb"));
        Assert.Equal(new[] { links.facebook }, Engine.OpenedUrls);

        // Close folds the buttons back onto (3, 4) and switches their colliders off.
        Tap(GameObject.Find("close"));
        Engine.Step(0.6f);
        At(3, 4, Find("home"));
        foreach (string name in names) Assert.False(Find(name).GetComponent<BoxCollider>().enabled);

        Tap(pause);
        // Home loads level 0 only after a delay of between 0.4 s and 0.6 s; by then three
        // interstitials have been requested.
        Tap(GameObject.Find("home"));
        Engine.Step(0.4f);
        Assert.Equal(4, Application.loadedLevel);
        Engine.Step(0.2f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(3, Count("AdRequested"));
    }

    [Fact]
    public void BackAndEscapeNavigate()
    {
        Object.DontDestroyOnLoad(Obj("bread"));
        // back() loads level 1 and leaves no object named bread that Find can reach, even though
        // it was kept across loads.
        Add<BACKSCRIPT>("Back").back();
        Assert.Null(GameObject.Find("bread"));
        Assert.Equal(1, Application.loadedLevel);

        Application.LoadLevel(3);
        Add<SceneTwo>("Scene");
        // Escape in the SceneTwo script goes back to level 2.
        Engine.Hold(KeyCode.Escape);
        Engine.Step(Frame);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void MusicStartsTheFirstTrackThenSwitches()
    {
        AudioSource first = Add<AudioSource>("s_bg"), second = Add<AudioSource>("s_bg2");
        Add<BgSoundScript>("Music");
        Engine.Step(Frame);
        Assert.True(first.isPlaying);
        Assert.False(second.isPlaying);

        // A second music object starts the other track and stops the first.
        Add<BgSoundScript>("Music");
        Engine.Step(Frame);
        Assert.True(second.isPlaying);
        Assert.False(first.isPlaying);
    }

    [Fact]
    public void TapSparklePlaysWhereTapped()
    {
        GameObject sparkle = Obj("Click_Particale");
        Renderer renderer = sparkle.AddComponent<Renderer>();
        ParticleSystem particles = sparkle.AddComponent<ParticleSystem>();
        Add<Click_Particle_Script>("Tap");
        Engine.Step(Frame);

        // A press on no object at (1, 2) moves the sparkle there at z = -5, plays it and draws it
        // at sorting order 20.
        Engine.Press(null, new Vector3(1, 2));
        Engine.Step(Frame);
        At(1, 2, sparkle.transform);
        Assert.Equal(-5, sparkle.transform.position.z);
        Assert.True(particles.isPlaying);
        Assert.Equal(20, renderer.sortingOrder);
    }
}
