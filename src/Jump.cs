using UnityEngine;
using DG.Tweening;

public class Jump : MonoBehaviour {
    public float jumpx;
    public float jumpy;
    public float jumpz;
    public int jumppower = 1;
    public int No_ofJumps = 1;
    public int Delay = 1;
    public float time = 0.5f;
	// Use this for initialization
	void Start () {

        // Jumps to an absolute world position. Delay is an int, so it is whole seconds only.
        this.gameObject.transform.DOJump(new Vector3(jumpx, jumpy, jumpz), jumppower, No_ofJumps,time).SetDelay(Delay);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
