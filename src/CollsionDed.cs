/*
 * Handles pieces landing on this object. Each colliding object is parented under the object named
 * Pizza and loses its physics components, the GameManager score goes up by one, and a click sound
 * plays. The piece's tag, A1 to A6, then picks a row of sprites tagged B, BB and AA that share its
 * digit, and those sprites are made opaque in stages. Every collision ends with a call to
 * PizzaMiniGame.Scoring.
 */
using UnityEngine;
using DG.Tweening;

public class CollsionDed : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
     
    }

    void OnCollisionEnter(Collision collision)
    {
        Debug.Log(collision.transform.tag);
        // GameObject.Find runs on every collision. An active object named Pizza must exist, or
        // this line throws before any scoring happens.
        collision.transform.parent = GameObject.Find("Pizza").transform;
        // Removing the BoxCollider and Rigidbody stops the piece from simulating physics and from
        // colliding again, so it simply rides along with Pizza. Destroy takes effect at the end of
        // the frame, so the rest of this method can still read the piece's tag.
        Destroy(collision.gameObject.GetComponent<BoxCollider>());
        Destroy(collision.gameObject.GetComponent<Rigidbody>());
        // The score is raised before Scoring is called at the end, so Scoring sees the new value.
        GameManager.Instance.Score = GameManager.Instance.Score + 1;
        GameObject.Find("Click").GetComponent<AudioSource>().Play();


        // Worked case for A1: while B1's alpha is below 1, it is faded to 1 with zero duration.
        // Once B1 is already opaque, a later A1 hit fades BB1 instead. The A2 to A6 blocks repeat
        // this pattern with their own digit, and every B, BB and AA tag they use must match an
        // object that has a SpriteRenderer.
        if (collision.transform.tag == "A1")
        {
            if (GameObject.FindGameObjectWithTag("B1").GetComponent<SpriteRenderer>().color.a < 1)
            {
                GameObject.FindGameObjectWithTag("B1").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            else
            {
                GameObject.FindGameObjectWithTag("BB1").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            // The test is for an alpha of exactly 1, so a BB sprite that has not reached full
            // opacity leaves AA unchanged.
            if (GameObject.FindGameObjectWithTag("BB1").GetComponent<SpriteRenderer>().color.a == 1)
            {
                GameObject.FindGameObjectWithTag("AA1").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
        }

        if (collision.transform.tag == "A2")
        {
            if (GameObject.FindGameObjectWithTag("B2").GetComponent<SpriteRenderer>().color.a < 1)
            {
                GameObject.FindGameObjectWithTag("B2").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            else
            {
                GameObject.FindGameObjectWithTag("BB2").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            if (GameObject.FindGameObjectWithTag("BB2").GetComponent<SpriteRenderer>().color.a == 1)
            {
                GameObject.FindGameObjectWithTag("AA2").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
        }
        if (collision.transform.tag == "A3")
        {
            if (GameObject.FindGameObjectWithTag("B3").GetComponent<SpriteRenderer>().color.a < 1)
            {
                GameObject.FindGameObjectWithTag("B3").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            else
            {
                GameObject.FindGameObjectWithTag("BB3").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            if (GameObject.FindGameObjectWithTag("BB3").GetComponent<SpriteRenderer>().color.a == 1)
            {
                GameObject.FindGameObjectWithTag("AA3").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
        }
        if (collision.transform.tag == "A4")
        {
            if (GameObject.FindGameObjectWithTag("B4").GetComponent<SpriteRenderer>().color.a < 1)
            {
                GameObject.FindGameObjectWithTag("B4").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            else
            {
                GameObject.FindGameObjectWithTag("BB4").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            if (GameObject.FindGameObjectWithTag("BB4").GetComponent<SpriteRenderer>().color.a == 1)
            {
                GameObject.FindGameObjectWithTag("AA4").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
        }

        if (collision.transform.tag == "A5")
        {
            if (GameObject.FindGameObjectWithTag("B5").GetComponent<SpriteRenderer>().color.a < 1)
            {
                GameObject.FindGameObjectWithTag("B5").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            else
            {
                GameObject.FindGameObjectWithTag("BB5").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            if (GameObject.FindGameObjectWithTag("BB5").GetComponent<SpriteRenderer>().color.a == 1)
            {
                GameObject.FindGameObjectWithTag("AA5").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
        }

        if (collision.transform.tag == "A6")
        {
            if (GameObject.FindGameObjectWithTag("B6").GetComponent<SpriteRenderer>().color.a < 1)
            {
                GameObject.FindGameObjectWithTag("B6").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            else
            {
                GameObject.FindGameObjectWithTag("BB6").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
            if (GameObject.FindGameObjectWithTag("BB6").GetComponent<SpriteRenderer>().color.a == 1)
            {
                GameObject.FindGameObjectWithTag("AA6").GetComponent<SpriteRenderer>().DOFade(1, 0);
            }
        }

        // FindObjectOfType takes the first active PizzaMiniGame it finds. The call runs after
        // every tag block, whether or not any tag matched.
        FindObjectOfType<PizzaMiniGame>().Scoring();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
