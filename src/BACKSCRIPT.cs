/*
 * Button handlers that destroy the GameObject named "bread" and then load scene build index 1
 * (back) or 0 (home).
 */
using UnityEngine;

public class BACKSCRIPT : MonoBehaviour {
    
	void Start () {

	}
    public void back()
    {

        UnityEngine.Object.Destroy(GameObject.Find("bread"));
        Application.LoadLevel(1);
    }
    public void home()
    {

        UnityEngine.Object.Destroy(GameObject.Find("bread"));
        Application.LoadLevel(0);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
