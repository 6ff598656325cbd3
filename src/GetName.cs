using UnityEngine;

/// <summary>
/// On each card. A tap keeps the card's name for CardCollection and hands the tap on to it.
/// </summary>
public class GetName : MonoBehaviour
{
    public static string clickedCardName;

    void OnMouseDown()
    {
        clickedCardName = gameObject.name;
        FindObjectOfType<CardCollection>().gameObject.SendMessage("ClickOnCard");
    }
}
