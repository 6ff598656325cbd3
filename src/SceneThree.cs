using UnityEngine;

public class SceneThree : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
    // Steps back one scene index when Escape goes down, so scene 0 would give index -1.
    if (Input.GetKeyDown (KeyCode.Escape)) {
      Application.LoadLevel (Application.loadedLevel - 1);
    }
	}

}
