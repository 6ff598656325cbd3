/*
 * Runs a timed balloon round: after a 5-second delay Spawning creates one balloon per second and
 * counts TimeCounter down from 60. pop raises ScoreCounter, Update shows it against a target of 25
 * and brings in D_final on a win or when time runs out short of it, and the remaining methods load
 * scenes or open a URL.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SceneFive : MonoBehaviour {
  private string[] balloonNameUpper = {
      "red_u",
      "purple_u",
      "pink_u",
      "green_u"
  };
  private string[] balloonName = {
      "red_b",
      "purple_b",
      "pink_b",
      "green_b"
  };
  public GameObject[] Balloons;
  /// <summary>
  /// Counts spawns, not seconds; with the 1-second repeat the two match after the 5-second start
  /// delay.
  /// </summary>
  private int TimeCounter = 60;
  public int ScoreCounter;

	// Use this for initialization
	void Start () {
    InvokeRepeating ("Spawning", 5, 1);
    StartCoroutine (waitfor2sec ());

  }
  IEnumerator waitfor2sec()
  {  
    // The intro panel bounces to the origin, shrinks away after 3 seconds, and 1 second later the
    // pause menu slides in to x -4.2.
    iTween.MoveTo(GameObject.Find("D_intro"),iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.easeOutBounce));
    yield return new WaitForSeconds (3);
    GameObject.Find ("D_intro").transform.DOScale (new Vector2 (0, 0), 0.5f).SetEase (Ease.Linear);
    yield return new WaitForSeconds (1);
    GameObject.Find ("Paused_Menu").transform.DOMoveX (-4.2f, .5f);
  }	
	// Update is called once per frame
	void Update () {
    // GetKeyDown is true only on the frame the key goes down, so the load is requested once.
    if (Input.GetKeyDown (KeyCode.Escape)) {
      Application.LoadLevel (1);
    }
    GameObject.Find("score").transform.GetComponent<tk2dTextMesh>().text = ScoreCounter+"/25";
    // Runs once: the counter is moved past zero, so the losing panel tweens start only once.
    if (TimeCounter == 0) {
     
      if (ScoreCounter < 25) {
         GameObject.Find("D_final").transform.DOMove (new Vector2 (0, 0), 1);
        GameObject.Find("D_final").transform.GetChild(4).transform.DOScale (new Vector2 (0, 0), 0.1f);
        GameObject.Find ("Paused_Menu").transform.DOMoveX (-6, .5f);
      }
     
     
     
      CancelInvoke ();
      TimeCounter = -1;
    }
    // Checked every frame, apart from the timer; if 25 is reached on the frame TimeCounter hits 0,
    // the losing branch is skipped and this shows D_final instead.
    if (ScoreCounter >= 25) {
      CancelInvoke ();
      GameObject.Find("D_final").transform.DOMove (new Vector2 (0, 0), 1);
      GameObject.Find ("Paused_Menu").transform.DOMoveX (-6, .5f);
    }
	}
  void Spawning() {
    // Integer Random.Range excludes its upper bound: i is 0 or 1, j is 0 to 3, and the sprite id 0
    // to 15.
    int i = Random.Range (0, 2);
    int j = Random.Range (0, 4);
    GameManager.Instance.BalloonSpriteId = Random.Range(0, 16);
    // Ids 4, 9 and 15 are replaced by a neighbour: 4 becomes 3, 9 becomes 8, 15 becomes 14.
    if (GameManager.Instance.BalloonSpriteId == 4 || GameManager.Instance.BalloonSpriteId == 9 || GameManager.Instance.BalloonSpriteId == 15 || GameManager.Instance.BalloonSpriteId == 16) {
     
      if (GameManager.Instance.BalloonSpriteId == 15) {
        GameManager.Instance.BalloonSpriteId = 14;
      } else if(GameManager.Instance.BalloonSpriteId == 16) {
        GameManager.Instance.BalloonSpriteId = 17;
      } else {
        GameManager.Instance.BalloonSpriteId--;
      }
    }
    // x is an integer from -4 to 3 and y is -5; j indexes both name arrays, so upper and lower
    // sprites come from the same pair.
    GameObject go = Instantiate (Balloons [i], new Vector2(Random.Range(-4,4),-5), Quaternion.identity) as GameObject;
    if (i == 0) {
      go.transform.GetChild (2).GetComponent<tk2dSprite> ().spriteId = GameManager.Instance.BalloonSpriteId;

    }
    go.transform.GetChild (1).GetComponent<tk2dSprite> ().SetSprite (balloonName[j]);
    go.transform.GetChild (0).GetComponent<tk2dSprite> ().SetSprite (balloonNameUpper[j]);
    go.transform.parent = GameObject.Find ("parent").transform;
    TimeCounter -= 1;

    GameObject.Find ("time").transform.GetComponent<tk2dTextMesh> ().text = TimeCounter+ "";
  
  }
  void pop() {
    print ("PPOP");
    ScoreCounter++;

  }
  void home() {
    
   Application.LoadLevel (0);
  }
  void next() {

    Application.LoadLevel (1);
  }
  void restart() {
    Application.LoadLevel (Application.loadedLevel);
  }
  void rate()
  {
    print ("rateus ");
    Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.holiday.gift");
  }
  void more()
  {
    print ("moregames");
    Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
  }
}
