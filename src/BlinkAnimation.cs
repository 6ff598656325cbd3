/*
 * Swaps sprites from animArray, waiting time seconds before each one. waitforAnim steps forward on
 * this object and restarts while loop is set. repeatAnimation plays indices 13 down to 0 on the
 * named object, so it needs at least 14 sprites.
 */
using System.Collections;
using UnityEngine;

public class BlinkAnimation : MonoBehaviour {

	public Sprite [] animArray;

	public bool loop;

	public float time = 0.5f;

	void Start () {
	
	}

	void statCardAnimation()
	{
		StartCoroutine(waitforAnim());
	}

	IEnumerator waitforAnim()
	{
		for(int i = 0; i < animArray.Length; i++)
		{
			yield return new WaitForSeconds(time);
			gameObject.GetComponent<SpriteRenderer>().sprite = animArray[i];
		}

		if(loop)
		{
			StartCoroutine(waitforAnim());
		}
	}

	public void repeatAnimation(string name)
	{
		StartCoroutine(repeatAnimation2(name));
	}

	IEnumerator repeatAnimation2(string name)
	{
		for(int i = 13; i >= 0; i--)
		{
			yield return new WaitForSeconds(time);
			GameObject.Find(name).GetComponent<SpriteRenderer>().sprite = animArray[i];
		}

	}
}
