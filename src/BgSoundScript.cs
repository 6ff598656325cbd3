/*
 * Keeps this object alive across scene loads and switches the background music between the s_bg
 * and s_bg2 sources each time Start runs.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
    DontDestroyOnLoad (gameObject);
    // A silent s_bg starts and s_bg2 stops; otherwise a silent s_bg2 takes over.
    if (!GameObject.Find ("s_bg").GetComponent<AudioSource> ().isPlaying) {
      GameObject.Find ("s_bg").GetComponent<AudioSource> ().Play ();
      GameObject.Find ("s_bg2").GetComponent<AudioSource> ().Stop ();
    } else if (!GameObject.Find ("s_bg2").GetComponent<AudioSource> ().isPlaying) {
      GameObject.Find ("s_bg2").GetComponent<AudioSource> ().Play ();
      GameObject.Find ("s_bg").GetComponent<AudioSource> ().Stop ();
    }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
