/*
 * Clicking this object tilts it, removes its collider so later clicks are ignored, slides Bowl
 * over, and then enables the Btn button.
 */
using UnityEngine;
using DG.Tweening;

public class MachineScrpt : MonoBehaviour {	
	// Use this for initialization
	void Start () {
      
	}
	
	void OnMouseDown () {

        this.gameObject.transform.DORotate(new Vector3(0f, 0f, 33.4f), 2);
        UnityEngine.Object.Destroy(this.gameObject.GetComponent <BoxCollider>());
        UnityEngine.Object.Destroy(GameObject.Find("finger"));

       
        // The move starts 1.5 s after the click and lasts 1 s, so BtnEnable runs about 2.5 s in.
        GameObject.Find("Bowl").transform.
                DOMoveX(-0.39f, 1).
                SetDelay(1.5f).
                SetEase(Ease.Linear).
                OnComplete(BtnEnable);
    }
    void BtnEnable()
    {
        GameObject.Find("fingerA").transform.DOScale(new Vector2(.5f,.5f), 0);
        GameObject.Find("Btn").GetComponent<tk2dButton>().enabled = true;
    }
    // Update is called once per frame
    void Update () {
	
	}
}
