/*
 * Drives several mini-game scripts through the simulated Engine and checks what they do: a catch
 * game where a dragged pizza collects falling items, two balloon-round classes that share one
 * fixture, a card-pair check, and some decor animations. Each test builds the named objects the
 * scripts look up, steps the engine by set amounts of time, then feeds in presses, drags and
 * collisions. GameManager.Instance holds the score, the stop flag and the balloon sprite id, and
 * the assertions read them from there. The balloon helpers call Engine.Reset themselves so that
 * one fact can run both round classes one after the other.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MiniGameTests : Scene
{
    // The catch game: six falling items of tag A1, the pizza with its catch area, and A1's layers.
    static PizzaMiniGame Pizza(out GameObject pizza, out GameObject catcher)
    {
        PizzaMiniGame game = Add<PizzaMiniGame>("Game");
        game.YourScore = Add<Text>("YourScore");
        game.Items = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // Items start at y 6, above the pizza at y -3.
            game.Items[i] = Obj("item" + i, 0, 6);
            game.Items[i].tag = "A1";
            game.Items[i].AddComponent<BoxCollider>();
            game.Items[i].AddComponent<Rigidbody>();
        }
        // These panels start at zero scale. The first test expects "complete" to grow to about 1
        // once the round ends.
        foreach (string name in new[] { "Banner", "Contain", "complete", "Reply", "Next" }) Obj(name).transform.localScale = new Vector3();
        pizza = Obj("Pizza", 0, -3);
        pizza.AddComponent<BoxCollider>();
        pizza.AddComponent<DragA>();
        // The catch area is the pizza's first child, so it moves with the drag. The test reads
        // caught items from child index 1 onward.
        catcher = Obj("Catch", 0, -3, pizza);
        catcher.AddComponent<BoxCollider>();
        catcher.AddComponent<CollsionDed>();
        Add<AudioSource>("Click");
        // Each layer starts fully transparent. The second test expects catches of A1 items to
        // raise these alphas to 1.
        foreach (string tag in new[] { "B1", "BB1", "AA1" })
        {
            SpriteRenderer layer = Add<SpriteRenderer>(tag);
            layer.tag = tag;
            layer.color = new Color(1, 1, 1, 0);
        }
        GameObject final = Obj("TPFINAL");
        final.AddComponent<ParticleSystem>();
        final.AddComponent<AudioSource>();
        // One frame lets the scripts run their start-up before the test acts.
        Engine.Step(Frame);
        return game;
    }

    [Fact]
    public void PizzaCatchScoresTwentyThenCompletes()
    {
        GameObject pizza, catcher;
        PizzaMiniGame game = Pizza(out pizza, out catcher);
        Engine.Press(pizza, new Vector3(0, -3));
        Engine.Drag(new Vector3(1.5f, 0));
        Engine.Step(Frame);
        Engine.Release();
        // The pizza must end at (1.5, -3), keeping its starting y.
        At(1.5f, -3, pizza.transform);

        Transform contain = Find("Contain");
        for (int score = 1; score <= 20; score++)
        {
            // Half a second passes before each catch, and the first child of "Contain" is taken as
            // the falling item to hit.
            Engine.Step(0.5f);
            Transform item = contain.GetChild(0);
            // A catch must reparent the item onto the pizza, strip its physics components and
            // write "Score =" plus the running count.
            Engine.Collide(catcher, item.gameObject);
            Assert.Same(pizza.transform, item.parent);
            Assert.Null(item.GetComponent<BoxCollider>());
            Assert.Null(item.GetComponent<Rigidbody>());
            Assert.Equal("Score =" + score, game.YourScore.text);
        }
        Assert.Equal(20, GameManager.Instance.Score);
        // Hitting an item that already sits on the pizza must leave the score at 20.
        Engine.Collide(catcher, pizza.transform.GetChild(1).gameObject);
        Assert.Equal(20, GameManager.Instance.Score);
        // Two seconds after the twentieth catch, the round must show "complete", stop the game,
        // remove "Contain" and disable dragging.
        Engine.Step(2);
        Near(1, Find("complete").localScale.x);
        Assert.True(GameManager.Instance.Stopped);
        Assert.Null(GameObject.Find("Contain"));
        Assert.Null(pizza.GetComponent<DragA>());
        Engine.Step(1);
        // 21 children means the catch area plus the 20 caught items.
        Assert.Equal(21, pizza.transform.childCount);
        game.ScriptStop();
        Assert.False(game.Items[5].activeSelf);
    }

    [Fact]
    public void TwoHitsOfOneTagShowItsLayersInOrder()
    {
        GameObject pizza, catcher;
        Pizza(out pizza, out catcher);
        SpriteRenderer b = Find("B1").GetComponent<SpriteRenderer>(), bb = Find("BB1").GetComponent<SpriteRenderer>(), aa = Find("AA1").GetComponent<SpriteRenderer>();
        // The first A1 catch shows only B1. The second shows BB1 and AA1 together.
        Engine.Step(0.5f);
        Engine.Collide(catcher, Find("Contain").GetChild(0).gameObject);
        Assert.Equal(new[] { 1f, 0f, 0f }, new[] { b.color.a, bb.color.a, aa.color.a });
        Engine.Step(0.5f);
        Engine.Collide(catcher, Find("Contain").GetChild(0).gameObject);
        Assert.Equal(new[] { 1f, 1f, 1f }, new[] { b.color.a, bb.color.a, aa.color.a });
    }

    // A balloon round of either class: its panels, texts and two balloon prefabs of three sprites,
    // each a button that sends pop to the round.
    static dynamic Balloons<T>(string timeText) where T : MonoBehaviour
    {
        // The panels start off-screen. The tests expect D_final to move to the origin and
        // Paused_Menu to move from x -8 to x -6.
        Obj("D_intro", 0, 8);
        Obj("Paused_Menu", -8);
        GameObject final = Obj("D_final", 0, 10);
        // Part 4's scale shows the result: about 0 when time runs out, and about 1 on a full
        // score.
        for (int i = 0; i < 5; i++) Obj("part" + i, 0, 10, final);
        Add<tk2dTextMesh>("score");
        Add<tk2dTextMesh>(timeText);
        // Spawned balloons are collected under "parent", and the tests count and tap them there.
        Obj("parent");
        GameObject[] prefabs = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            prefabs[i] = Obj("balloon" + i, 0, -20);
            for (int j = 0; j < 3; j++) Obj("sprite" + j, 0, -20, prefabs[i]).AddComponent<tk2dSprite>();
        }
        // dynamic lets one helper set Balloons on either class, since the constraint only gives
        // MonoBehaviour.
        dynamic round = Add<T>("Round");
        round.Balloons = prefabs;
        // Both prefabs carry the button, so every spawned copy sends "pop" to the round when
        // pressed.
        foreach (GameObject prefab in prefabs) Button(prefab, round, "pop");
        return round;
    }

    void RunsOutOfTimeOrEndsOnTheScore<T>(string timeText) where T : MonoBehaviour
    {
        // Each run resets the engine because this helper builds the scene twice and the fact calls
        // it for two classes.
        Engine.Reset();
        Balloons<T>(timeText);
        // Sixty-five seconds with no taps must leave 60 balloons spawned and the timer reading
        // "0".
        Engine.Step(65);
        Assert.Equal(60, Find("parent").childCount);
        Assert.Equal("0", Find(timeText).GetComponent<tk2dTextMesh>().text);
        Engine.Step(2);
        At(0, 0, Find("D_final"));
        Near(0, Find("D_final").GetChild(4).localScale.x);
        Near(-6, Find("Paused_Menu").position.x);

        Engine.Reset();
        Balloons<T>(timeText);
        // After a five-second wait, one balloon is tapped each second, in spawn order, 25 times.
        // This must give a score of "25/25" and a full-scale part 4.
        Engine.Step(5);
        for (int i = 0; i < 25; i++)
        {
            Engine.Step(1);
            Tap(Find("parent").GetChild(i).gameObject);
        }
        Engine.Step(2);
        At(0, 0, Find("D_final"));
        Near(1, Find("D_final").GetChild(4).localScale.x);
        Assert.Equal("25/25", Find("score").GetComponent<tk2dTextMesh>().text);
    }

    [Fact]
    public void BalloonRoundsRunOutOfTimeOrEndOnTheScore()
    {
        RunsOutOfTimeOrEndsOnTheScore<BalloonGamePlay>("times");
        RunsOutOfTimeOrEndsOnTheScore<SceneFive>("time");
    }

    void SkipsTheUnshownSpriteIds<T>(string timeText) where T : MonoBehaviour
    {
        Engine.Reset();
        Balloons<T>(timeText);
        Engine.Step(5);
        List<int> ids = new List<int>();
        // The shared sprite id is sampled once per second for 60 seconds.
        for (int i = 0; i < 60; i++)
        {
            Engine.Step(1);
            ids.Add(GameManager.Instance.BalloonSpriteId);
        }
        // Ids 4, 9 and 15 must never appear while 14 does, and every spawned balloon's third
        // sprite must use an id from the samples.
        Assert.DoesNotContain(4, ids);
        Assert.DoesNotContain(9, ids);
        Assert.DoesNotContain(15, ids);
        Assert.Contains(14, ids);
        foreach (Transform balloon in Children(Find("parent")))
            Assert.Contains(balloon.GetChild(2).GetComponent<tk2dSprite>().spriteId, ids);
    }

    static IEnumerable<Transform> Children(Transform t)
    {
        // Yields the children lazily, in index order.
        for (int i = 0; i < t.childCount; i++) yield return t.GetChild(i);
    }

    [Fact]
    public void BalloonRoundsRemapTheUnshownSpriteIds()
    {
        SkipsTheUnshownSpriteIds<BalloonGamePlay>("times");
        SkipsTheUnshownSpriteIds<SceneFive>("time");
    }

    static GameObject Card(string name, string face, Sprite[] frames)
    {
        // A card shows its back sprite, with the face as a child. The blink stays disabled until a
        // tap turns it on.
        GameObject card = Obj(name);
        card.AddComponent<BoxCollider>();
        card.AddComponent<GetName>();
        card.AddComponent<SpriteRenderer>().sprite = Sprite("back");
        BlinkAnimation blink = card.AddComponent<BlinkAnimation>();
        blink.animArray = frames;
        blink.enabled = false;
        Obj(name + "_face", 0, 0, card).AddComponent<SpriteRenderer>().sprite = Sprite(face);
        return card;
    }

    [Fact]
    public void CardsThatDifferTurnBackAndPairsStay()
    {
        Add<CardCollection>("cards_collection");
        Sprite[] frames = new Sprite[14];
        for (int i = 0; i < 14; i++) frames[i] = Sprite("frame" + i);
        // The first two cards differ and the last two make a pair.
        GameObject[] cards = { Card("c1", "apple", frames), Card("c2", "pear", frames), Card("c3", "plum", frames), Card("c4", "plum", frames) };
        Engine.Step(Frame);

        // The second pair is tapped while the first still waits to turn back.
        for (int i = 0; i < 4; i++)
        {
            Tap(cards[i]);
            Assert.True(cards[i].GetComponent<BlinkAnimation>().enabled);
            // The half-second pause means the second pair is tapped while the first is still
            // waiting.
            if (i == 1) Engine.Step(0.5f);
        }
        // After 8.1 more seconds, the differing cards must show frame0 with the blink off, and the
        // pair must show the back with the blink still on.
        Engine.Step(8.1f);
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(i < 2 ? "frame0" : "back", cards[i].GetComponent<SpriteRenderer>().sprite.name);
            Assert.Equal(i >= 2, cards[i].GetComponent<BlinkAnimation>().enabled);
        }
    }

    [Fact]
    public void DecorJumpsShakesAndBlinks()
    {
        // The star starts at the origin and must reach (2, 1) after 1.5 seconds.
        Jump jump = Add<Jump>("star");
        jump.jumpx = 2;
        jump.jumpy = 1;
        // The cloud must end at its start point (1, 1) with y scale 1 after the one-second shake.
        shake shaking = Obj("cloud", 1, 1).AddComponent<shake>();
        shaking.time = 1;
        shaking.strengt = 0.5f;
        shaking.vibrato = 10;
        BlinkAnimation blink = Add<BlinkAnimation>("flag");
        SpriteRenderer flag = blink.gameObject.AddComponent<SpriteRenderer>();
        blink.animArray = new[] { Sprite("up"), Sprite("down") };
        blink.loop = true;
        Engine.Step(Frame);

        // This message starts the looping two-frame blink: "up" at 0.5 s, "down" at 1 s and "up"
        // again at 1.5 s.
        blink.gameObject.SendMessage("statCardAnimation");
        Engine.Step(0.5f);
        Assert.Equal("up", flag.sprite.name);
        At(0, 0, jump.transform);
        Engine.Step(0.5f);
        Assert.Equal("down", flag.sprite.name);
        Engine.Step(0.5f);
        Assert.Equal("up", flag.sprite.name);
        At(2, 1, jump.transform);
        At(1, 1, shaking.transform);
        Near(1, shaking.transform.localScale.y);
    }
}
