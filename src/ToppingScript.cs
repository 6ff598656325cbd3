/*
 * Drives the topping selection screen. Its public methods store the chosen ingredient index in
 * GameManager.Instance and set exactly one of the three kind flags, which EatScript1 reads on the
 * next click to decide what to place; each also restores the finger hint to full size and plays a
 * sound. Selection clears all flags, shows one of three panels and auto-scrolls the scroll view
 * named P. Next, back, home and the Escape key load other scenes, and all but Next first destroy
 * the object named bread.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ToppingScript : MonoBehaviour
{
    /// <summary>
    /// Selection reads indexes 0 to 2, so at least three panels must be assigned.
    /// </summary>
    public GameObject[] Panelsss;
    // Use this for initialization
    void Start()
    {
        // With every flag cleared, clicks place nothing until a kind is picked.
        GameManager.Instance.Vegesbool = false;
        GameManager.Instance.Mixxbool = false;
        GameManager.Instance.herbsbool = false;
    }

    /// <summary>
    /// Waits 0.5 s, then moves both scroll axes from startPosition to endPosition over duration
    /// seconds; with duration 2 at 30 fps, t0 grows by about 0.0167 per frame, so about 60 frames,
    /// and Lerp clamps the last overshoot to endPosition.
    /// </summary>
    IEnumerator AutoScroll(ScrollRect scrollRect, float startPosition, float endPosition, float duration)
    {

        yield return new WaitForSeconds(0.5f);
        print("L");
        float t0 = 0;
        while (t0 < 1)
        {
            t0 += Time.deltaTime / duration;
            scrollRect.horizontalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t0);
            scrollRect.verticalNormalizedPosition = Mathf.Lerp(startPosition, endPosition, t0);
            yield return null;
        }
    }

    public void Vegetabless(int Select)
    {

        GameManager.Instance.Vegetables = Select;
        Debug.Log("Item" + GameManager.Instance.Vegetables);
        GameManager.Instance.Vegesbool = true;
        GameManager.Instance.Mixxbool = false;
        GameManager.Instance.herbsbool = false;
        GameObject.Find("finger").transform.DOScale(new Vector2(1.0f, 1.0f), 0.0f);
        GameObject.Find("5").GetComponent<AudioSource>().Play();
    }
    public void MixItems(int Select)
    {

        GameManager.Instance.MixVeg = Select;
        Debug.Log("Item" + GameManager.Instance.MixVeg);
        GameManager.Instance.Mixxbool = true;
        GameManager.Instance.Vegesbool = false;
        GameManager.Instance.herbsbool = false;
        GameObject.Find("finger").transform.DOScale(new Vector2(1.0f, 1.0f), 0.0f);
        GameObject.Find("5").GetComponent<AudioSource>().Play();
    }
    public void Herbs(int Select)
    {

        GameManager.Instance.HerbsVeg = Select;
        Debug.Log("Item" + Select);
        GameManager.Instance.herbsbool = true;
        GameManager.Instance.Mixxbool = false;
        GameManager.Instance.Vegesbool = false;
        GameObject.Find("finger").transform.DOScale(new Vector2(1.0f, 1.0f), 0.0f);
        GameObject.Find("5").GetComponent<AudioSource>().Play();
    }

    void Selection(int Select)
    {
        GameManager.Instance.herbsbool = false;
        GameManager.Instance.Mixxbool = false;
        GameManager.Instance.Vegesbool = false;
        // A Select other than 1, 2 or 3 leaves the panels unchanged but still clears the flags,
        // plays the sound and scrolls.
        if (Select == 1)
        {
            Panelsss[0].SetActive(true);
            Panelsss[1].SetActive(false);
            Panelsss[2].SetActive(false);
        }
        if (Select == 2)
        {
            Panelsss[0].SetActive(false);
            Panelsss[1].SetActive(true);
            Panelsss[2].SetActive(false);
        }
        if (Select == 3)
        {
            Panelsss[0].SetActive(false);
            Panelsss[1].SetActive(false);
            Panelsss[2].SetActive(true);
        }
        GameObject.Find("10").GetComponent<AudioSource>().Play();
        // Scrolls from 1 to 0 over 2 seconds after the coroutine's half-second wait.
        StartCoroutine(AutoScroll(GameObject.Find("P").GetComponent<ScrollRect>(), 1f, 0f, 2));
    }
    void Next()
    {
        Application.LoadLevel(7);
    }
    void back()
    {
        // Removes the object named bread before leaving, unlike Next.
        Destroy(GameObject.Find("bread"));
        Application.LoadLevel(1);
    }
    void home()
    {
        Destroy(GameObject.Find("bread"));
        Application.LoadLevel(0);
    }
    void Update()
    {
        // Escape acts like back: destroy bread, then load scene 1.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Destroy(GameObject.Find("bread"));
            Application.LoadLevel(1);
        }
    }
}
