/*
 * Spawns a random prefab from Items under Contain every 0.5 s while GameManager.Instance.Stopped
 * is false. Update ends the round once GameManager.Instance.Score reaches 20. It shows the
 * complete, Reply and Next objects, sets Stopped, removes DragA from Pizza and destroys Contain.
 * N, R and H load a follow-up, replay or home scene, and each load is followed by an interstitial.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class PizzaMiniGame : MonoBehaviour
{
    /// <summary>
    /// Random.Range(0, 6) on ints excludes 6, so only the first six entries are ever spawned and at
    /// least six are needed.
    /// </summary>
    public GameObject[] Items;
   
    public UnityEngine.UI.Text YourScore;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(ObjectsFall());
        finished = false;
        GameManager.Instance.Stopped = false;


        GameObject.Find("Banner").transform.DOScale(new Vector2(1, 1), 3);
        GameObject.Find("Banner").transform.DOScale(new Vector2(0, 0), 3).SetDelay(2);

       
        GameManager.Instance.Score = 0;

    }
    bool finished;
	IEnumerator ObjectsFall()
    {
       
            // The billion-step bound makes this loop run for the life of the scene.
            for (int i = 0; i < 1000000000; i++)
            {
               
                yield return new WaitForSeconds(0.5f);
                if (!GameManager.Instance.Stopped)
            GameObject.Instantiate(Items[Random.Range(0, 6)]).transform.parent =GameObject.Find("Contain").transform;
        }
        

    }
    public void Scoring()
    {
        YourScore.text = "Score =" + GameManager.Instance.Score;

    }
    public void ScriptStop()
    {

        Items[Items.Length - 1].SetActive(false);
    }
    void N()
    {

        // ShapeSelection 1 loads index 5 and 2 loads index 6. Any other value loads nothing but
        // still shows the ad.
        if (GameManager.Instance.ShapeSelection == 1)
        {
            Application.LoadLevel(5);
        }
        if (GameManager.Instance.ShapeSelection == 2)
        {
            Application.LoadLevel(6);
        }
        DMAD.Instance.ShowInterstitial("ADS");
    }
    void R()
    {
        Application.LoadLevel(9);
        DMAD.Instance.ShowInterstitial("ADS");
    }
    void H()
    {
        Application.LoadLevel(0);
        DMAD.Instance.ShowInterstitial("ADS");
    }
    // Update is called once per frame
    void Update()
    {
        // From score 20 on, this block runs every frame. finished lets the particle and sound play
        // only once.
        if (GameManager.Instance.Score >= 20)
        {
            if (!finished)
            {
                GameObject.Find("TPFINAL").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TPFINAL").GetComponent<AudioSource>().Play();
                finished = true;
            }
            GameObject.Find("complete").transform.DOScale(new Vector2(1, 1), 1);
            GameObject.Find("Reply").transform.DOScale(new Vector2(1, 1), 1);
            GameObject.Find("Next").transform.DOScale(new Vector2(1, 1), 1);
            // Setting Stopped here keeps the spawner from looking up Contain after it is destroyed
            // below.
            GameManager.Instance.Stopped = true;
            Destroy(GameObject.Find("Pizza").GetComponent<DragA>());
            Destroy(GameObject.Find("Contain"));
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);

        }
    }
}
