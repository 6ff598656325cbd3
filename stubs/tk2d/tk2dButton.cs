// Stand-in for 2D Toolkit (tk2d): a press on the button's object, while the button is enabled,
// sends messageName to targetObject.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    void OnMouseDown()
    {
        if (targetObject != null) targetObject.SendMessage(messageName);
    }
}
