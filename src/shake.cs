using DG.Tweening;
using UnityEngine;

public class shake : MonoBehaviour
{
    public int time;
    public float strengt;
    public int vibrato;
    public float randomness;
    // Use this for initialization
    void Start()
    {
        // Position and scale shake together for time seconds with the same settings; false turns
        // off snapping to whole values.
        this.gameObject.transform.DOShakePosition(this.time, this.strengt, this.vibrato, this.randomness, false);
        this.gameObject.transform.DOShakeScale(this.time, this.strengt, this.vibrato, this.randomness);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
