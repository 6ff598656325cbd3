/*
 * On each left-click, moves the Click_Particale object to the world point under the cursor and
 * replays its particles, then clamps this object's own position into a fixed rectangle.
 * DontDestroyOnLoad keeps this object alive across scene loads.
 */
using UnityEngine;

public class Click_Particle_Script : MonoBehaviour
{
    float mousex, mousey;
    Vector2 mouseposition;
    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);

        // Sorting order 20 draws the particle's renderer above sprites with a lower order.
        GameObject.Find("Click_Particale").GetComponent<Renderer>().sortingOrder = 20;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            mouseposition = Input.mousePosition;
            mousex = Input.mousePosition.x;
            mousey = Input.mousePosition.y;
            // Screen pixels become world units through the main camera, and assigning to a Vector2
            // keeps only x and y.
            mouseposition = Camera.main.ScreenToWorldPoint(new Vector2(mousex, mousey));
            // z is fixed at -5 rather than taken from the camera conversion.
            GameObject.Find("Click_Particale").transform.localPosition = new Vector3(mouseposition.x, mouseposition.y + 0f, -5);
            GameObject.Find("Click_Particale").GetComponent<ParticleSystem>().Play();
            // Clamping runs only on click frames: for example x = 2.0 becomes 1.74, and y = 0.5
            // becomes -0.03.
            if (this.gameObject.transform.position.x > 1.74f)
            {
                this.gameObject.transform.position = new Vector2(1.74f, this.gameObject.transform.position.y);
            }
            if (this.gameObject.transform.position.x < -1.7f)
            {
                this.gameObject.transform.position = new Vector2(-1.7f, this.gameObject.transform.position.y);
            }
            if (this.gameObject.transform.position.y > -0.03)
            {
                this.gameObject.transform.position = new Vector2(this.gameObject.transform.position.x, -0.03f);
            }
            if (this.gameObject.transform.position.y < -4.3f)
            {
                this.gameObject.transform.position = new Vector2(this.gameObject.transform.position.x, -4.3f);
            }

        }
    }
}
