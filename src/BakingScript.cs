/*
 * Plays a baking sequence chained through DOTween callbacks. The bread jumps to y -8, then rises
 * to 0.18 over 3 seconds; when it arrives, SpoonBahir drops the spoon and cross-fades the plain
 * bread into the baked sprite for the selected shape over 8 seconds. itemsFading then tints the
 * Container children grey, and one second later BarStart attaches the baked sprite to the bread
 * and grows BarA over 8 seconds. When BarA finishes, BarComp removes the bar and slides NextBtn
 * in. GameManager.Instance.ShapeSelection picks the objects used at each step.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class BakingScript : MonoBehaviour
{

	public GameObject[] AFterBake;
	public GameObject[] BreadChange;

	void Start ()
	{
	
		GameObject.Find ("bread").transform.DOMoveY (-8, 0);
		GameObject.Find ("spoon").GetComponent<SpriteRenderer>().DOFade(1, 0);
		GameObject.Find ("bread").transform.DOMoveY (0.18f, 3).SetDelay(.5f).SetEase(Ease.InOutBack).OnComplete(SpoonBahir);
	
		// Both arrays are indexed by the shape, so each needs more entries than the highest
		// ShapeSelection value.
		AFterBake[GameManager.Instance.ShapeSelection].SetActive(true);
		BreadChange[GameManager.Instance.ShapeSelection].SetActive(true);
	}
	void SpoonBahir()
	{
		GameObject.Find ("spoon").transform.DOMoveY (-10, 1);
		Destroy(GameObject.Find("spoon"),2);

		if(GameManager.Instance.ShapeSelection==1)
		{

			GameObject.Find ("BreadBake").GetComponent<SpriteRenderer>().DOFade(1, 8).SetDelay(.5f);
			GameObject.Find ("BreadBakeA").GetComponent<SpriteRenderer>().DOFade(1, 0);
		}

		if(GameManager.Instance.ShapeSelection==2)
		{
			
			GameObject.Find ("BreedPie").GetComponent<SpriteRenderer>().DOFade(1, 8).SetDelay(.5f);
			GameObject.Find ("BreedPieA").GetComponent<SpriteRenderer>().DOFade(1, 0);
		}
		
		GameObject.Find ("bread").GetComponent<SpriteRenderer>().DOFade(0, 8).SetDelay(.5f);

		StartCoroutine(itemsFading());
	}

	IEnumerator itemsFading()
	{
		// A zero-length fade with a one-second delay acts as a timer that calls BarStart.
		GameObject.Find ("Bar").GetComponent<SpriteRenderer>().DOFade(1, 0).SetDelay(1).OnComplete(BarStart);;
		for (int i = 0; i < GameObject.Find("Container").transform.childCount; i++)
		{
			Debug.Log("Colors");
			// Waiting before each tint turns the children grey one at a time.
			yield return new WaitForSeconds(0.01f);
			GameObject.Find("Container").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color = new Color(0.8f,0.8f,0.8f,1f);
		}
	}
	
	void BarStart()
	{

		if(GameManager.Instance.ShapeSelection==1)
		{
			
			GameObject.Find ("BreadBake").transform.parent = GameObject.Find("bread").transform;
	
		}
		if(GameManager.Instance.ShapeSelection==2)
		{

			GameObject.Find ("BreedPie").transform.parent = GameObject.Find("bread").transform;
		
		}

		GameObject.Find("BarA").transform.DOScaleX(1, 8).OnComplete(BarComp);

	}

	void BarComp()
	{
		Destroy(GameObject.Find("Bar"));
		GameObject.Find("NextBtn").transform.DOMoveX(2.32f, 1f);
	}

	void Next()
	{
		Application.LoadLevel(8);
		DMAD.Instance.ShowInterstitial("ADS");
	
	}


	void Update()
	{
		// Escape returns to the scene matching the shape, 5 or 6. Any other shape goes to index 1,
		// as back does in the other scenes.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Destroy(GameObject.Find("bread"));
			if (GameManager.Instance.ShapeSelection == 1)
			{
				Application.LoadLevel(5);
			}
			else if (GameManager.Instance.ShapeSelection == 2)
			{
				Application.LoadLevel(6);
			}
			else
			{
				Application.LoadLevel(1);
			}
		}
	}
}
