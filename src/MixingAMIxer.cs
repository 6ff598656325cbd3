/*
 * Drives the mixing step. Click disables Btn, turns top over 2 s and starts ClickAA, which after
 * the same 2 s switches the button sprite, starts the blend sound and turns on the mixing
 * animators and jelly effects. MixingStop turns those five components off again, stops the sound,
 * slides NextBtn in and plays the TPFINAL effect and sound.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class MixingAMIxer : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
       
    }
    void BowlMove()
    {

    }
    public void MixingStop()
    {
        GameObject.Find("mix1").GetComponent<Animator>().enabled = false;
        GameObject.Find("mix1").GetComponent<_2dxFX_Jelly>().enabled = false;
        GameObject.Find("mixer0").GetComponent<Animator>().enabled = false;
        GameObject.Find("HalfMixing").GetComponent<_2dxFX_Jelly>().enabled = false;
        GameObject.Find("HalfMixing").GetComponent<Animator>().enabled = false;
        // NextBtn eases to world x = 2.5 over 1 s after a 0.5 s delay.
        GameObject.Find("NextBtn").transform.DOMoveX(2.5f, 1).SetDelay(0.5f).SetEase(Ease.InOutBack);
        GameObject.Find("BlendS").GetComponent<AudioSource>().Stop();
        GameObject.Find("TPFINAL").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TPFINAL").GetComponent<AudioSource>().Play();
    }
    void Click()
    {
        GameObject.Find("Btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("top").transform.DORotate(new Vector3(0, 0, 00), 2);
        UnityEngine.Object.Destroy(GameObject.Find("fingerA"));
        StartCoroutine(ClickAA());


    }
    /// <summary>
    /// The 2 s wait matches the DORotate duration in Click, so mixing starts once top has finished
    /// turning.
    /// </summary>
    IEnumerator ClickAA()
    {

        yield return new WaitForSeconds(2);
         GameObject.Find("Btn").GetComponent<tk2dSprite>().SetSprite("on_btn");

        

       

       
        GameObject.Find("BlendS").GetComponent<AudioSource>().Play();
        GameObject.Find("mix1").GetComponent<Animator>().enabled = true;
        GameObject.Find("mix1").GetComponent<_2dxFX_Jelly>().enabled = true;
        GameObject.Find("mixer0").GetComponent<Animator>().enabled = true;
        GameObject.Find("HalfMixing").GetComponent<_2dxFX_Jelly>().enabled = true;
        GameObject.Find("HalfMixing").GetComponent<Animator>().enabled = true;

    }
    void Next()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    // Update is called once per frame
    void Update()
    {
        // Escape goes back one build index from the current scene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);


        }
    }
}
