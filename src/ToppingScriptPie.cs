/*
 * Records the chosen ingredient index in GameManager.Instance the same way ToppingScript does,
 * setting one kind flag and clearing the other two. It does this without the finger hint, sounds,
 * scrolling or scene loading. Selection clears all three flags and shows one of three panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToppingScriptPie : MonoBehaviour
{
    public GameObject[] Panelsss;
    // Use this for initialization
    void Start()
    {
        // Clearing the flags at start means no kind is active until the player picks one.
        GameManager.Instance.Vegesbool = false;
        GameManager.Instance.Mixxbool = false;
        GameManager.Instance.herbsbool = false;
    }



    public void Vegetabless(int Select)
    {

        // Stores the index EatScript1 uses to pick from its vegetable prefabs; the flag set just
        // below makes that branch active.
        GameManager.Instance.Vegetables = Select;
        Debug.Log("Item" + GameManager.Instance.Vegetables);
        GameManager.Instance.Vegesbool = true;
        GameManager.Instance.Mixxbool = false;
        GameManager.Instance.herbsbool = false;
    }
    public void MixItems(int Select)
    {

        GameManager.Instance.MixVeg = Select;
        Debug.Log("Item" + GameManager.Instance.MixVeg);
        GameManager.Instance.Mixxbool = true;
        GameManager.Instance.Vegesbool = false;
        GameManager.Instance.herbsbool = false;
    }
    public void Herbs(int Select)
    {

        GameManager.Instance.HerbsVeg = Select;
        Debug.Log("Item" + Select);
        GameManager.Instance.herbsbool = true;
        GameManager.Instance.Mixxbool = false;
        GameManager.Instance.Vegesbool = false;

    }

    /// <summary>
    /// A Select outside 1 to 3 changes no panel; Panelsss needs at least three entries.
    /// </summary>
    void Selection(int Select)
    {
        GameManager.Instance.herbsbool = false;
        GameManager.Instance.Mixxbool = false;
        GameManager.Instance.Vegesbool = false;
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
    }

    // Update is called once per frame
    void Update()
    {

    }
}
