using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CardCollection : MonoBehaviour
{
	public string clickedCardName_1;

	int counter;

	int countTruns;

	bool nextIsFirstCard;

	void Start()
	{

		// The counter starts at 1, so every even count is the second card of a pair.
		counter = 1;

		countTruns = 0;

		nextIsFirstCard = true;

		clickedCardName_1 = string.Empty;


	}

	void ClickOnCard()
	{

		GameObject.Find(GetName.clickedCardName).transform.GetComponent<BlinkAnimation>().enabled = true;

		// nextIsFirstCard is true only when no first card is held. The compare resets it, so the next
		// click starts a new pair.
		if(nextIsFirstCard)
		{
			nextIsFirstCard = false;
			clickedCardName_1 = GetName.clickedCardName;
			print("name " +clickedCardName_1);
		}

		if(counter%2==0)
		{
			print("counter + please  "+counter);
			// Cards match when their first children show sprites with the same name.
			if(GameObject.Find(GetName.clickedCardName).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name == GameObject.Find(clickedCardName_1).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name)
			{
				print(GameObject.Find(GetName.clickedCardName).name+"=="+GameObject.Find(clickedCardName_1).name);
			    print("match0");
				nextIsFirstCard = true;

			}
			else
			{
				print("match Not fucling matched ");
				StartCoroutine(waitaSec());
				nextIsFirstCard = true;
			}
		}


			counter++;
	}

	IEnumerator waitaSec()
	{
		// The pair is kept before the wait, as a card tapped meanwhile changes both names.
		string first = clickedCardName_1, second = GetName.clickedCardName;
		yield return new WaitForSeconds(1);
		// Uses the frames and timing of whichever BlinkAnimation is found first.
		FindObjectOfType<BlinkAnimation>().repeatAnimation(first);
		FindObjectOfType<BlinkAnimation>().repeatAnimation(second);

		GameObject.Find(first).transform.GetComponent<BlinkAnimation>().enabled = false;
		GameObject.Find(second).transform.GetComponent<BlinkAnimation>().enabled = false;
	}

	IEnumerator waitforEnableAndDisable()
	{

		// Assumes cards_collection has at least 12 children, each with a BoxCollider.
		for(int i = 0; i < 12; i++)
		{
		GameObject.Find("cards_collection").transform.GetChild(i).GetComponent<BoxCollider>().enabled = false;
		}
		yield return new WaitForSeconds(5);
		for(int j = 0; j < 12; j++)
		{
			GameObject.Find("cards_collection").transform.GetChild(j).GetComponent<BoxCollider>().enabled = true;
		}
	}


}
