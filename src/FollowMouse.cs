using UnityEngine;

/// <summary>
/// While enabled, the object follows the pointer and keeps its own z.
/// </summary>
public class FollowMouse : MonoBehaviour
{
    void Update()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(point.x, point.y, transform.position.z);
    }
}
