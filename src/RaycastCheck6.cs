using UnityEngine;

/// <summary>
/// While enabled, each frame the pointer is dragged on this object counts one in
/// GameManager.Instance.Raycast.
/// </summary>
public class RaycastCheck6 : MonoBehaviour
{
    void OnMouseDrag()
    {
        GameManager.Instance.Raycast++;
    }
}
