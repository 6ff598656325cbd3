/*
 * Runs a pop-out pause menu. pause slides the rate, back, home, restart, close and fb buttons to
 * fixed local offsets, enables the colliders of PauseBtn's children and shows an interstitial.
 * close disables those colliders and slides the buttons back onto PauseBtn. The scene actions wait
 * 0.5 s in a coroutine before they open a URL or load a scene, and each load is followed by an
 * interstitial.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;


public class Pause_Menu_New : MonoBehaviour {
	/// <summary>
	/// When true, home and fb open to negative local x instead of positive, which mirrors the menu.
	/// </summary>
	public bool Right;
	// Use this for initialization
	void Start () {

	}
	public void close(){
		// Colliders go off first so the buttons stop taking clicks while they slide back.
		for (int i = 0; i < GameObject.Find ("PauseBtn").transform.childCount; i++) {
			GameObject.Find ("PauseBtn").transform.GetChild (i).GetComponent<BoxCollider> ().enabled = false;
		}
		// Each button moves to PauseBtn's world position over 0.5 s.
		GameObject.Find("rate").transform.DOMove(GameObject.Find("PauseBtn").transform.position,0.5f);
		GameObject.Find("back").transform.DOMove(GameObject.Find("PauseBtn").transform.position,0.5f);
		GameObject.Find("home").transform.DOMove(GameObject.Find("PauseBtn").transform.position,0.5f);
		GameObject.Find("restart").transform.DOMove(GameObject.Find("PauseBtn").transform.position,0.5f);
		GameObject.Find("close").transform.DOMove(GameObject.Find("PauseBtn").transform.position,0.5f);
		GameObject.Find("fb").transform.DOMove(GameObject.Find("PauseBtn").transform.position,0.5f);

		PressSound();
	}
	public void pause(){
		PressSound();
		if (Right) {
			GameObject.Find ("rate").transform.DOLocalMoveY (-2.31f, 0.5f);
			GameObject.Find ("back").transform.DOLocalMoveY (-1.53f, 0.5f);
			GameObject.Find ("home").transform.DOLocalMoveX (-0.86f, 0.5f);
			GameObject.Find ("restart").transform.DOLocalMoveY (-0.78f, 0.5f);
			GameObject.Find ("close").transform.DOLocalMoveY(-3.07f,0.5f);
			GameObject.Find ("fb").transform.DOLocalMoveX (-1.642f, 0.5f);
		} else {
			GameObject.Find ("rate").transform.DOLocalMoveY (-2.31f, 0.5f);
			GameObject.Find ("back").transform.DOLocalMoveY (-1.53f, 0.5f);
			GameObject.Find ("home").transform.DOLocalMoveX (0.86f, 0.5f);
			GameObject.Find ("restart").transform.DOLocalMoveY (-0.78f, 0.5f);
			GameObject.Find ("close").transform.DOLocalMoveY(-3.07f,0.5f);
			GameObject.Find ("fb").transform.DOLocalMoveX (1.642f, 0.5f);
		}

		// Re-enabled at once, so the buttons accept clicks while they are still sliding out.
		for (int i = 0; i < GameObject.Find ("PauseBtn").transform.childCount; i++) {
			GameObject.Find ("PauseBtn").transform.GetChild (i).GetComponent<BoxCollider> ().enabled = true;
		}
		DMAD.Instance.ShowInterstitial("ADS");
	}
	public void home(){
		
		PressSound();

		StartCoroutine(w_home());
	}
	public void restart(){
		
		PressSound();

		StartCoroutine(w_restart());
	}
	public void back(){
		PressSound();

		StartCoroutine(w_back());
	}
	public void rate(){
		PressSound();
		StartCoroutine(w_rate());

	}


	public void PressSound(){
	}
	IEnumerator w_rate(){
		yield return new WaitForSeconds (0.5f);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.pizzamaker.game");
	}
	IEnumerator w_back(){
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel(1);
		DMAD.Instance.ShowInterstitial("ADS");
	}
	IEnumerator w_restart(){

		yield return new WaitForSeconds (0.5f);

		// Reloads the current build index, which restarts the scene.
		Application.LoadLevel(Application.loadedLevel);
		DMAD.Instance.ShowInterstitial("ADS");

	}
	IEnumerator w_home()
	{

		yield return new WaitForSeconds (0.5f);

		Application.LoadLevel(0);
		DMAD.Instance.ShowInterstitial("ADS");

	}
    /// <summary>
    /// Logs and opens the Facebook link from the first Links_Fun found, so its value depends on
    /// that object's selected account.
    /// </summary>
    public void facebook()
    {
       print(FindObjectOfType<Links_Fun>().facebook);
        Application.OpenURL(FindObjectOfType < Links_Fun>().facebook);
    }
}
