using UnityEngine;

/// <summary>
/// Drags the pizza sideways: it follows the pointer's x and keeps its own y and z.
/// </summary>
public class DragA : MonoBehaviour
{
    private Vector3 offset;

    void OnMouseDown()
    {
        offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    void OnMouseDrag()
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offset;
        transform.position = new Vector3(point.x, transform.position.y, transform.position.z);
    }
}
