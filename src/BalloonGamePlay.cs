/*
 * Runs a timed balloon round. After a five-second lead, Spawning fires every second, placing a
 * random balloon under the parent object and counting TimeCounter down from 60, while pop raises
 * ScoreCounter. Update shows the score out of 25 each frame. It ends the round either when the
 * count reaches zero or when the score reaches 25, stopping spawns and moving D_final and
 * Paused_Menu. The remaining methods load scenes, reload this one or open store pages.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class BalloonGamePlay : MonoBehaviour
{
	public GameObject [] Balloons;

	string [] balloonNameUpper = new string [] {"red_u","purple_u","pink_u","green_u"};

	string [] balloonName = new string [] {"red_b","purple_b","pink_b","green_b"};

	public int ScoreCounter ;

	/// <summary>
	/// Counts spawns rather than seconds: the first spawn is at 5 s, so the 60th, which brings it
	/// to 0, comes at about 64 s.
	/// </summary>
	int TimeCounter = 60;

	void Start()
	{

		InvokeRepeating("Spawning",5,1);
		StartCoroutine(waitfor2sec());


	}

	IEnumerator waitfor2sec()
	{
		iTween.MoveTo(GameObject.Find("D_intro"),iTween.Hash("x",0f,"y",0f,"easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(3);
		GameObject.Find("D_intro").transform.DOScale(new Vector2(0,0), 0.5f).SetEase(Ease.Linear);
		yield return new WaitForSeconds(1);

		GameObject.Find ("Paused_Menu").transform.DOMoveX(-4.2f, 0.5f);
	}


	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(1);


		}
		GameObject.Find("score").transform.GetComponent<tk2dTextMesh>().text = ScoreCounter + "/25" ;



		// CancelInvoke stops spawning and the counter is moved past 0, so this block runs once.
		if(TimeCounter == 0)
		{
			if(ScoreCounter<25)
			{
				GameObject.Find("D_final").transform.DOMove(new Vector2(0,0), 1f);
				GameObject.Find("D_final").transform.GetChild(4).transform.DOScale(new Vector2(0,0), 0.1f);
				GameObject.Find ("Paused_Menu").transform.DOMoveX(-6, 0.5f);
			}
		CancelInvoke();
		TimeCounter = -1;

		}

		if(ScoreCounter>= 25)
		{
			CancelInvoke();
			GameObject.Find("D_final").transform.DOMove(new Vector2(0,0), 1f);
			GameObject.Find ("Paused_Menu").transform.DOMoveX(-6, 0.5f);
		}

	}

	void Spawning()
	{
		int i1 = 0;
			int j = 0;

		// Integer Random.Range excludes the max: i1 is 0..1, j is 0..3, BalloonSpriteId is 0..15.
		i1 = Random.Range(0, 2);
		j = Random.Range(0, 4);
		GameManager.Instance.BalloonSpriteId = Random.Range(0, 16);

		// Remaps some IDs: 4 becomes 3, 9 becomes 8 and 15 becomes 14, so those three sprites
		// never appear.
		if (GameManager.Instance.BalloonSpriteId == 4 || GameManager.Instance.BalloonSpriteId == 9 || GameManager.Instance.BalloonSpriteId == 15 || GameManager.Instance.BalloonSpriteId == 16)
		{
			
			if (GameManager.Instance.BalloonSpriteId == 15)
			{
				GameManager.Instance.BalloonSpriteId = 14;
			}
			else if (GameManager.Instance.BalloonSpriteId == 16)
			{
				GameManager.Instance.BalloonSpriteId = 17;
			}
			else
			{
				GameManager.Instance.BalloonSpriteId--;
			}
			
		}

				// The integer range gives x from -4 to 3, and every balloon starts at y -5.
				GameObject g= Instantiate(Balloons[i1 ], new Vector2(Random.Range(-4,4),-5), Quaternion.identity) as GameObject;

		// Only the first prefab gets the random ID sprite, on its third child.
		if(i1 == 0)
		{
			g.transform.GetChild(2).GetComponent<tk2dSprite>().spriteId = GameManager.Instance.BalloonSpriteId;
		}
		// The same j picks both names, so the two arrays must stay in matching order.
		g.transform.GetChild(1).GetComponent<tk2dSprite>().SetSprite(balloonName[j]);
		g.transform.GetChild(0).GetComponent<tk2dSprite>().SetSprite(balloonNameUpper[j]);
		g.transform.parent = GameObject.Find("parent").transform;

		TimeCounter--;

		GameObject.Find("times").transform.GetComponent<tk2dTextMesh>().text = TimeCounter +"";

	}
	void pop()
	{
		print("PPOP");
		ScoreCounter++;
	}

	void home()
	{
	
		Application.LoadLevel(0);
	
	}
	void next()
	{
Application.LoadLevel(1);
		
	}

	void restart()
	{
		Application.LoadLevel(Application.loadedLevel);

	}
	void rate()
	{
		print ("rateus ");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dorrivex.santa.claus.christmas.gift");

	}
	void more()
	{
		print ("moregames");
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Tab+2+Fun");
	}
}
