/*
 * Runs the cutting step. GameManager.ShapeSelection indexes the mould sprite, the cut bread
 * sprite, the mould object and the collider set, so all four arrays need an entry at that index.
 * Cutt starts a timed tween sequence whose callbacks, tascutt and then KetchupDone, play the
 * glitter effect and pass control to the draggable ketchup and its raycast checks. Next loads
 * scene 9 and requests an interstitial, and Escape returns to scene 1.
 */
using UnityEngine;
using DG.Tweening;

public class CuttingScript : MonoBehaviour
{

    public Sprite[] Shapees;
    public GameObject[] MouldShapes;
    public Sprite[] Mouldss;
    public GameObject[] Colliders;

    // Use this for initialization
    void Start()
    {
      
           GameManager.Instance.Raycast = 0;
        GameManager.Instance.CountRay = 0;
            GameObject.Find("Mould").GetComponent<SpriteRenderer>().sprite = Mouldss[GameManager.Instance.ShapeSelection];
       
    }
    void Cutt()
    {
        // The mould's tk2dButton is disabled first so it cannot be pressed again while the tween
        // sequence below runs.
        GameObject.Find("Mould").GetComponent<tk2dButton>().enabled = false;
        // Scaling to zero over zero seconds hides the finger hint immediately.
        GameObject.Find("fingerup").transform.DOScale(new Vector2(0,0),0);
        GameObject.Find("bread").GetComponent<SpriteRenderer>().sprite = Shapees[GameManager.Instance.ShapeSelection];
        MouldShapes[GameManager.Instance.ShapeSelection].SetActive(true);
        // Timeline: the mould moves out from 0.5 s to 1.5 s and then calls tascutt. The bread
        // moves out from 1 s to 2 s. The ketchup slides to x 2.53 from 1.2 s to 2.2 s and then
        // calls KetchupDone.
        GameObject.Find("Mould").transform.DOMoveX(8, 1).SetDelay(0.5f).OnComplete(tascutt);
        GameObject.Find("bread").transform.DOMoveX(8, 1).SetDelay(1f);
        GameObject.Find("KETCHUP").transform.DOMoveX(2.53f, 1).SetDelay(1.2f).OnComplete(KetchupDone);
    }
    void tascutt()
    {
        GameObject.Find("glitter5").GetComponent<AudioSource>().Play();
        GameObject.Find("glitter5").GetComponent<ParticleSystem>().Play();
        // Only shapes 1 and 2 have an object to pulse, so any other index gets the glitter effect
        // alone.
        if (GameManager.Instance.ShapeSelection == 1)
        {
            GameObject.Find("Obj").transform.DOPunchScale(new Vector2(0.1f, 0.1f), 1f, 1, 1.0f);
        }
        if (GameManager.Instance.ShapeSelection == 2)
        {
            GameObject.Find("Obj1").transform.DOPunchScale(new Vector2(0.1f, 0.1f), 1f, 1, 1.0f);
        }
    }
    void KetchupDone()
    {
        // Ketchup dragging and the shape's colliders are switched on only after the ketchup tween
        // has finished.
        GameObject.Find("KETCHUP").GetComponent<FollowMouse>().enabled = true;
       Colliders[GameManager.Instance.ShapeSelection].SetActive(true);
        if (GameManager.Instance.ShapeSelection == 1)
        {
            GameObject.Find("Obj").GetComponent<RaycastCheck6>().enabled = true;
            GameObject.Find("Obj").GetComponent<BoxCollider>().enabled = true;
            
        }
        if (GameManager.Instance.ShapeSelection == 2)
        {
            GameObject.Find("Obj1").GetComponent<RaycastCheck6>().enabled = true;
            GameObject.Find("Obj1").GetComponent<BoxCollider>().enabled = true;
        }
    }
    void Next()
    {
        // DMAD keeps its object with DontDestroyOnLoad, so it still exists to receive this
        // interstitial request across the scene load.
        Application.LoadLevel(9);
        DMAD.Instance.ShowInterstitial("ADS");

    }
    // Update is called once per frame
    void Update()
    {
     if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }
}
