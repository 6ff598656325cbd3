/*
 * Places ingredient sprites where the player clicks inside a fixed rectangle of the scene. On each
 * mouse-down it converts the cursor to world coordinates. Then, for each of three ingredient kinds
 * whose flag on GameManager.Instance is set, it spawns the prefab picked by that kind's index
 * under the Container object, plays a click sound and hides the finger hint. The flags and indices
 * are written elsewhere, for instance by ToppingScript's selection methods, each of which sets one
 * flag and clears the other two. Once every kind has been placed at least once, NextBtn slides in.
 * ActionDownEvent subscribers are notified after every click, whether or not anything was placed.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// OnMouseDown only fires for objects with a collider, so Unity adds a BoxCollider when this
/// component is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class EatScript1 : MonoBehaviour
{
    /// <summary>
    /// Indexed by GameManager.Instance.Vegetables; an index outside the array throws
    /// IndexOutOfRangeException on the click.
    /// </summary>
    public GameObject[] Ingri1;
    /// <summary>
    /// Indexed by GameManager.Instance.MixVeg in the same way.
    /// </summary>
    public GameObject[] MixVegesss;
    /// <summary>
    /// Indexed by GameManager.Instance.HerbsVeg in the same way.
    /// </summary>
    public GameObject[] Herbels;
    /// <summary>
    /// Only its default z of 0 is read, as the depth passed to ScreenToWorldPoint.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Holds the click's world position, recomputed on every mouse-down and shared by all three
    /// placement branches.
    /// </summary>
    private Vector3 offset;

    void Start()
    {
        firsttime = false;
        // sortingOrder is the shared counter: starting at 8, the first placed item gets order 9
        // and each later one goes one higher.
        sortingOrder = 8;
        vegetablePlaced = false;
        mixPlaced = false;
        herbsPlaced = false;
    }

    int sortingOrder;
    int B;
    int C;

    private bool vegetablePlaced;
    private bool mixPlaced;
    private bool herbsPlaced;
    private bool firsttime;

    void OnMouseDown()
    {
        offset = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        if (GameManager.Instance.Vegesbool)
        {
            // Accepts only clicks strictly inside x from -1.64 to 1.83 and y from -1.05 to 2.71; a
            // click at (0, 3) places nothing, but the event below still fires.
            if (offset.x < 1.83f && offset.x > -1.64f && offset.y < 2.71f && offset.y > -1.05f)
            {
                Debug.Log("Started Eating");
                GameObject.Find("Click").GetComponent<AudioSource>().Play();
                // Spawns at the click's x and y with z forced to 0, whatever depth the conversion
                // produced.
                var Vegee = (GameObject)Instantiate(Ingri1[GameManager.Instance.Vegetables], new Vector3(offset.x, offset.y, 0), Quaternion.identity);
                Vegee.transform.parent = GameObject.Find("Container").transform;
                // Raising sortingOrder before each placement makes later items draw over earlier
                // ones; the finger hint takes the same order.
                sortingOrder++;
                Vegee.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
                // A zero-duration tween hides the finger hint at once; ToppingScript's selection
                // methods scale it back to 1.
                GameObject.Find("finger").transform.DOScale(new Vector2(0.0f, 0.0f), 0.0f);
                GameObject.Find("finger").GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
                vegetablePlaced = true;
                // The next button slides in only once every kind has been placed at least once;
                // vegetablePlaced, mixPlaced and herbsPlaced are reset only in Start.
                if (vegetablePlaced && mixPlaced && herbsPlaced)
                {
                    GameObject.Find("NextBtn").transform.DOMoveX(2.7f, 1.0f);
                }
            }
        }
        // This check is independent of the vegetable block, so if several flags were set together,
        // one click would place one item per set flag.
        if (GameManager.Instance.Mixxbool)
        {
            print(GameManager.Instance.Vegesbool);
            if (offset.x < 1.83f && offset.x > -1.64f && offset.y < 2.71f && offset.y > -1.05f)
            {
                Debug.Log("Started Eating");
                GameObject.Find("Click").GetComponent<AudioSource>().Play();
                var Vegee = (GameObject)Instantiate(MixVegesss[GameManager.Instance.MixVeg], new Vector3(offset.x, offset.y, 0), Quaternion.identity);
                Vegee.transform.parent = GameObject.Find("Container").transform;

                sortingOrder++;
                Vegee.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
                GameObject.Find("finger").transform.DOScale(new Vector2(0.0f, 0.0f), 0.0f);
                GameObject.Find("finger").GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;

                mixPlaced = true;
                if (vegetablePlaced && mixPlaced && herbsPlaced)
                {
                    GameObject.Find("NextBtn").transform.DOMoveX(2.7f, 1.0f);
                }
            }
        }
        if (GameManager.Instance.herbsbool)
        {
            print(GameManager.Instance.herbsbool);
            if (offset.x < 1.83f && offset.x > -1.64f && offset.y < 2.71f && offset.y > -1.05f)
            {
                Debug.Log("Started Eating");
                GameObject.Find("Click").GetComponent<AudioSource>().Play();
                var Heebs = (GameObject)Instantiate(Herbels[GameManager.Instance.HerbsVeg], new Vector3(offset.x, offset.y, 0), Quaternion.identity);
                Heebs.transform.parent = GameObject.Find("Container").transform;
                sortingOrder++;
                Heebs.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
                GameObject.Find("finger").transform.DOScale(new Vector2(0.0f, 0.0f), 0.0f);
                GameObject.Find("finger").GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
                herbsPlaced = true;
                if (vegetablePlaced && mixPlaced && herbsPlaced)
                {
                    GameObject.Find("NextBtn").transform.DOMoveX(2.7f, 1.0f);
                }
            }
        }
        // Runs after all placement checks, so it also happens for clicks outside the rectangle or
        // with no kind selected.
        Cursor.visible = true;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
}
