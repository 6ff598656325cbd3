using UnityEngine;

/// <summary>
/// State the scenes share. One instance is made on first use and kept across level loads.
/// </summary>
public class GameManager : MonoBehaviour
{
    private static GameManager instance;

    public int ShapeSelection;
    public int BalloonSpriteId;
    public int Score;
    public int Raycast;
    public int CountRay;
    public int Vegetables;
    public int MixVeg;
    public int HerbsVeg;

    public bool Vegesbool;
    public bool Mixxbool;
    public bool herbsbool;
    public bool Stopped;
    public bool SpoonOil;
    public bool SpoonFlour;
    public bool SpoonSat;
    public bool SpoonYeast;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("GameManager").AddComponent<GameManager>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }
}
