/*
 * Plays through the food-making scenes (mixing, the mixer machine, rolling and moulding, cutting,
 * toppings and baking). Each test builds a scene's objects under the names its scripts look up,
 * then drives it with taps, drags, held keys and time steps through Engine. It then checks
 * positions, sprites, enabled flags, the loaded level and ad requests. The helpers make objects
 * that carry effects, objects that start switched off, and a complete toppings scene.
 */
using UnityEngine;
using Xunit;

public class KitchenTests : Scene
{
    /// <summary>
    /// Gives each named object a ParticleSystem and an AudioSource, so scripts that look them up
    /// find both components.
    /// </summary>
    static void Sounding(params string[] names)
    {
        foreach (string name in names)
        {
            GameObject go = Obj(name);
            go.AddComponent<ParticleSystem>();
            go.AddComponent<AudioSource>();
        }
    }

    /// <summary>
    /// Creates the named objects switched off and in the given order, for arrays that a script
    /// activates by index.
    /// </summary>
    static GameObject[] Inactive(params string[] names)
    {
        GameObject[] objects = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            objects[i] = Obj(names[i]);
            objects[i].SetActive(false);
        }
        return objects;
    }

    // Presses an object where it stands and drags it to a point for one frame.
    static void DragTo(GameObject go, float x, float y)
    {
        // The step between Drag and Release lets the scripts see the object at its new point for
        // one frame before it is let go.
        Engine.Press(go, go.transform.position);
        Engine.Drag(new Vector3(x, y));
        Engine.Step(Frame);
        Engine.Release();
    }

    [Fact]
    public void MixingPoursEachIngredientInTurn()
    {
        // Level 2 is loaded first so the test can check that Next moves on to level 3.
        Application.LoadLevel(2);
        Ads();
        MIxingScript mixing = Add<MIxingScript>("Mixing");
        Add<AudioSource>("BGS");
        Obj("Bowl").AddComponent<SpriteRenderer>().transform.localScale = new Vector3(2, 2, 1);
        string[] bowls = { "jug", "FlourBowl", "SaltBowl", "YeastBowl", "OilBowl" };
        foreach (string name in bowls)
        {
            GameObject bowl = Obj(name, -4, -3);
            // Every bowl starts undraggable, with its collider and animator off; the loop below
            // checks that they become draggable one at a time.
            bowl.AddComponent<Drag>().GetComponent<BoxCollider>().enabled = false;
            bowl.AddComponent<Animator>().enabled = false;
        }
        tk2dSprite jug = GameObject.Find("jug").AddComponent<tk2dSprite>();
        Sounding("JugPart", "FlourPart", "SaltPart", "YeastPart", "OilPart", "Gli");
        foreach (string name in new[] { "pani", "Flour", "FlourB", "Salt", "SaltB", "Yeast", "YeastB", "Oil", "OilB" }) Obj(name);
        GameObject btn = Obj("Btn", 8, 0);
        Button(btn, mixing, "Next");
        Engine.Step(Frame);

        // Jug() switches the jug's animator on and JugAnimatorStop switches it off again.
        mixing.Jug();
        Assert.True(jug.GetComponent<Animator>().enabled);
        mixing.JugAnimatorStop();
        Assert.False(jug.GetComponent<Animator>().enabled);
        // For each bowl, its collider is on while the next bowl's is still off; the bowl is then
        // dropped at (0, 0), and five seconds let the pour finish.
        for (int i = 0; i < bowls.Length; i++)
        {
            GameObject bowl = GameObject.Find(bowls[i]);
            Assert.True(bowl.GetComponent<BoxCollider>().enabled);
            if (i + 1 < bowls.Length) Assert.False(Find(bowls[i + 1]).GetComponent<BoxCollider>().enabled);
            DragTo(bowl, 0, 0);
            Engine.Step(5);
        }
        // After all five pours the jug shows the water sprite, and the Next button has slid from x
        // = 8 to about 2.52.
        Assert.Equal("water", jug.spriteName);
        Near(2.52f, btn.transform.position.x);

        // Next loads level 3 and requests one interstitial.
        Tap(btn);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(1, Count("AdRequested"));
    }

    [Fact]
    public void MixerMachineTiltsThenBlends()
    {
        MixingAMIxer mixer = Add<MixingAMIxer>("Mixer");
        GameObject machine = Obj("machine");
        machine.AddComponent<BoxCollider>();
        machine.AddComponent<MachineScrpt>();
        foreach (string name in new[] { "finger", "Bowl", "fingerA", "top" }) Obj(name, 3);
        GameObject btn = Obj("Btn");
        tk2dButton button = Button(btn, mixer, "Click");
        // The button starts disabled, so the assertion below shows that tilting the machine
        // enables it.
        button.enabled = false;
        tk2dSprite sprite = btn.AddComponent<tk2dSprite>();
        AudioSource blend = Add<AudioSource>("BlendS");
        Behaviour[] effects =
        {
            Add<Animator>("mix1"), GameObject.Find("mix1").AddComponent<_2dxFX_Jelly>(),
            Add<Animator>("mixer0"), Add<Animator>("HalfMixing"), GameObject.Find("HalfMixing").AddComponent<_2dxFX_Jelly>(),
        };
        foreach (Behaviour effect in effects) effect.enabled = false;
        Obj("NextBtn", 8);
        Sounding("TPFINAL");
        Engine.Step(Frame);

        // Tapping the machine tilts it: after 2.6 s its z angle is near 33.4, and the bowl, placed
        // at x = 3, has moved to about -0.39.
        Tap(machine);
        Engine.Step(2.6f);
        Near(33.4f, machine.transform.eulerAngles.z);
        Near(-0.39f, Find("Bowl").position.x);
        Assert.True(button.enabled);

        // Tapping the button disables it at once. Its sprite is still unset at 1.9 s and shows
        // on_btn by 2.1 s, when the blend sound and every animator and jelly effect are running.
        Tap(btn);
        Assert.False(button.enabled);
        Engine.Step(1.9f);
        Assert.Null(sprite.spriteName);
        Engine.Step(0.2f);
        Assert.Equal("on_btn", sprite.spriteName);
        Assert.True(blend.isPlaying);
        Assert.All(effects, e => Assert.True(e.enabled));

        // MixingStop undoes all of this within 1.6 s and brings NextBtn in from x = 8 to 2.5.
        mixer.MixingStop();
        Engine.Step(1.6f);
        Assert.False(blend.isPlaying);
        Assert.All(effects, e => Assert.False(e.enabled));
        Near(2.5f, Find("NextBtn").position.x);
    }

    [Fact]
    public void EscapeHeldGoesBackOneScene()
    {
        // Escape went down in the scene after the mixer's and is still held when the mixer starts.
        Engine.Hold(KeyCode.Escape);
        Engine.Step(Frame);
        Application.LoadLevel(3);
        Add<MixingAMIxer>("Mixer");
        // Escape held from before the scene does not count as a press, so level 3 stays loaded.
        Engine.Step(Frame);
        Assert.Equal(3, Application.loadedLevel);

        // Releasing and pressing again counts as a fresh press, which loads level 2. The mixing
        // scene built there then sees Escape still held and stays on level 2.
        Engine.LetGo(KeyCode.Escape);
        Engine.Step(Frame);
        Engine.Hold(KeyCode.Escape);
        Engine.Step(Frame);
        Assert.Equal(2, Application.loadedLevel);
        Add<MIxingScript>("Mixing");
        Add<AudioSource>("BGS");
        Engine.Step(Frame);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void RollingThePinThenPressingTheMould()
    {
        GameObject bread = Obj("bread", 0.5f, -2);
        bread.transform.localScale = new Vector3(4, 4, 1);
        bread.AddComponent<SpriteRenderer>();
        bread.AddComponent<_2dxFX_Jelly>();
        GameObject pin = Obj("Rolling", 5, -2);
        pin.AddComponent<Drag>();
        Add<AudioSource>("MouldSound");
        Sounding("par6");
        GameObject mould = Obj("Mould", -6, -2);
        mould.AddComponent<Drag>();
        mould.AddComponent<tk2dButton>().enabled = false;
        // The two finger hints start at zero scale, so the test can see each grow to 1.
        Obj("finger").transform.localScale = new Vector3();
        Obj("fingerup").transform.localScale = new Vector3();
        Engine.Step(Frame);

        // A first 3 s roll over the bread, then release, leaves the pin draggable.
        Engine.Press(pin, pin.transform.position);
        Engine.Drag(new Vector3(0.5f, -2));
        Engine.Step(3);
        Engine.Release();
        Engine.Step(3);
        Assert.NotNull(pin.GetComponent<Drag>());

        // A second press, rolled for 2.1 s, finishes the roll: the Drag component is gone at
        // release and the finger hint has not yet appeared.
        Engine.Press(pin, pin.transform.position);
        Engine.Drag(new Vector3(0.5f, -2));
        Engine.Step(2.1f);
        Engine.Release();
        Assert.Null(pin.GetComponent<Drag>());
        Near(0, Find("finger").localScale.x);
        // Over the next 1.1 s the pin leaves to x = 8, the mould comes in to about -1.57 and the
        // finger hint grows to full size.
        Engine.Step(1.1f);
        Near(8, pin.transform.position.x);
        Near(-1.57f, mould.transform.position.x);
        Near(1, Find("finger").localScale.x);

        // Dropping the mould on the bread snaps it to (0, -2.18) within 0.6 s, enables its button
        // and shows the upward finger hint.
        DragTo(mould, 0.5f, -2);
        Engine.Step(0.6f);
        At(0, -2.18f, mould.transform);
        Assert.True(mould.GetComponent<tk2dButton>().enabled);
        Near(1, Find("fingerup").localScale.x);
    }

    [Fact]
    public void CuttingTheShapeThenKetchup()
    {
        Ads();
        // ShapeSelection 1 selects index 1 of each array: the heart bread, mould sprite m1, and
        // shape and collider number 1.
        GameManager.Instance.ShapeSelection = 1;
        CuttingScript cutting = Add<CuttingScript>("Cutting");
        cutting.Shapees = new[] { Sprite("round"), Sprite("heart"), Sprite("pie") };
        cutting.Mouldss = new[] { Sprite("m0"), Sprite("m1"), Sprite("m2") };
        cutting.MouldShapes = Inactive("s0", "s1", "s2");
        cutting.Colliders = Inactive("c0", "c1", "c2");
        GameObject mould = Obj("Mould");
        SpriteRenderer mouldSprite = mould.AddComponent<SpriteRenderer>();
        Button(mould, cutting, "Cutt");
        Obj("fingerup");
        SpriteRenderer bread = Add<SpriteRenderer>("bread");
        GameObject ketchup = Obj("KETCHUP", 8);
        ketchup.transform.position = new Vector3(8, 0, -1);
        ketchup.AddComponent<FollowMouse>().enabled = false;
        Sounding("glitter5");
        GameObject target = Obj("Obj");
        target.AddComponent<RaycastCheck6>().enabled = false;
        target.AddComponent<BoxCollider>().enabled = false;
        GameObject next = Obj("NextBtn", 3);
        Button(next, cutting, "Next");
        Engine.Step(Frame);
        Assert.Equal("m1", mouldSprite.sprite.name);

        // Tapping the mould swaps the bread to the chosen shape and shows that shape's outline at
        // once; its collider follows within 2.3 s.
        Tap(mould);
        Assert.Equal("heart", bread.sprite.name);
        Assert.True(cutting.MouldShapes[1].activeSelf);
        Engine.Step(2.3f);
        Assert.True(cutting.Colliders[1].activeSelf);

        // A half-second drag from (1, 1) to (1.5, 1) sets Raycast to 30 and carries the ketchup
        // with the pointer, keeping its z of -1.
        Engine.Press(target, new Vector3(1, 1));
        Engine.Drag(new Vector3(1.5f, 1));
        Engine.Step(0.5f);
        Engine.Release();
        Assert.Equal(30, GameManager.Instance.Raycast);
        Assert.Equal(-1, ketchup.transform.position.z);
        At(1.5f, 1, ketchup.transform);

        // Next goes to level 9 with one interstitial requested.
        Tap(next);
        Assert.Equal(9, Application.loadedLevel);
        Assert.Equal(1, Count("AdRequested"));
    }

    // The toppings scene: pickers, a dish that takes taps, and what the dish fills.
    static ToppingScript Toppings(out GameObject dish, out Transform container)
    {
        ToppingScript toppings = Add<ToppingScript>("Toppings");
        dish = Obj("Dish");
        EatScript1 eat = dish.AddComponent<EatScript1>();
        // Each picker array has a single entry, so index 0 is the only choice of each kind.
        eat.Ingri1 = new[] { Add<SpriteRenderer>("tomato").gameObject };
        eat.MixVegesss = new[] { Add<SpriteRenderer>("olive").gameObject };
        eat.Herbels = new[] { Add<SpriteRenderer>("basil").gameObject };
        Add<SpriteRenderer>("finger");
        Add<AudioSource>("Click");
        Add<AudioSource>("5");
        container = Obj("Container").transform;
        Engine.Step(Frame);
        return toppings;
    }

    [Fact]
    public void ToppingsArePlacedOnTheDish()
    {
        GameObject dish;
        Transform container;
        ToppingScript toppings = Toppings(out dish, out container);
        GameObject next = Obj("NextBtn", 8);
        Button(next, toppings, "Next");

        // Vegetabless(0) picks tomato, and a press on the dish at (0.5, 1) puts a clone at that
        // point under Container, drawn at sorting order 9.
        toppings.Vegetabless(0);
        Engine.Press(dish, new Vector3(0.5f, 1));
        Engine.Release();
        Transform item = container.GetChild(0);
        Assert.Equal("tomato(Clone)", item.name);
        At(0.5f, 1, item);
        Assert.Equal(9, item.GetComponent<SpriteRenderer>().sortingOrder);

        // Mixed items and then herbs are placed by tapping. Next stays at x = 8 until the third
        // kind is placed, then comes in to about 2.7.
        toppings.MixItems(0);
        Tap(dish);
        Engine.Step(1.1f);
        Near(8, next.transform.position.x);
        toppings.Herbs(0);
        Tap(dish);
        Engine.Step(1.1f);
        Assert.Equal(3, container.childCount);
        Near(2.7f, next.transform.position.x);

        // Next loads level 7.
        Tap(next);
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void NoToppingIsPlacedUnpickedOrOutsideTheDish()
    {
        GameObject dish;
        Transform container;
        ToppingScript toppings = Toppings(out dish, out container);

        // A tap before any pick places nothing, and after herbs are picked a press at (2, 1) falls
        // outside the dish, so Container stays empty.
        Tap(dish);
        toppings.Herbs(0);
        Engine.Press(dish, new Vector3(2, 1));
        Engine.Release();
        Assert.Equal(0, container.childCount);
    }

    [Fact]
    public void BakingRunsTheWholeSequence()
    {
        Ads();
        // ShapeSelection 2 must switch on entry 2 of both AFterBake and BreadChange during the
        // first frame.
        GameManager.Instance.ShapeSelection = 2;
        BakingScript baking = Add<BakingScript>("Baking");
        baking.AFterBake = Inactive("a0", "a1", "a2");
        baking.BreadChange = Inactive("b0", "b1", "b2");
        foreach (string name in new[] { "bread", "spoon", "BreadBake", "BreadBakeA", "BreedPie", "BreedPieA", "Bar" })
            Add<SpriteRenderer>(name);
        Obj("BarA");
        GameObject container = Obj("Container");
        Obj("topping", 0, 0, container).AddComponent<SpriteRenderer>();
        GameObject next = Obj("NextBtn", 8);
        Button(next, baking, "Next");

        Engine.Step(Frame);
        Assert.True(baking.AFterBake[2].activeSelf);
        Assert.True(baking.BreadChange[2].activeSelf);
        // Fourteen seconds run the whole bake: BreedPie ends up as a child of bread, Bar is gone
        // and Next comes in to about 2.32.
        Engine.Step(14);
        Assert.Same(Find("bread"), Find("BreedPie").parent);
        Assert.Null(GameObject.Find("Bar"));
        Near(2.32f, next.transform.position.x);

        // Next loads level 8.
        Tap(next);
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void EscapeLeavesBakingWhateverTheShape()
    {
        // Shape 0 with one-entry arrays; Escape must still lead out of the scene.
        GameManager.Instance.ShapeSelection = 0;
        BakingScript baking = Add<BakingScript>("Baking");
        baking.AFterBake = Inactive("a0");
        baking.BreadChange = Inactive("b0");
        Add<SpriteRenderer>("bread");
        Add<SpriteRenderer>("spoon");
        Engine.Step(Frame);

        // Escape held in a running baking scene loads level 1.
        Engine.Hold(KeyCode.Escape);
        Engine.Step(Frame);
        Assert.Equal(1, Application.loadedLevel);
    }
}
