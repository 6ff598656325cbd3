using UnityEngine;
using DG.Tweening;

public class MIxingScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // All four spoon flags are reset each time this scene starts.
        GameManager.Instance.SpoonOil = false;
        GameManager.Instance.SpoonFlour = false;
        GameManager.Instance.SpoonSat = false;
        GameManager.Instance.SpoonYeast = false;
        GameObject.Find("BGS").GetComponent<AudioSource>().volume = 0.3f;


    }
    public void Jug()
    {
        GameObject.Find("jug").GetComponent<Animator>().enabled = true;
        GameObject.Find("jug").GetComponent<BoxCollider>().enabled = true;
    }
    public void JugAnimatorStop()
    {
        GameObject.Find("jug").GetComponent<Animator>().enabled = false;
    }
    public void Bowl()
    {
        DOTween.Pause("1");
        GameObject.Find("Bowl").transform.DORotate(new Vector3(0, 0, 00), 1);

    }
    void Next()
    {
        // Scenes follow build order: Next loads the following index, then asks for an
        // interstitial.
        Application.LoadLevel(Application.loadedLevel + 1);
        DMAD.Instance.ShowInterstitial("ADS");
    }
    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame Escape goes down, so a press goes back one build
        // index.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
           

        }
    }
}
