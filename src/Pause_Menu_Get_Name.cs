/*
 * On click, calls the Pause_Menu_New method that matches this GameObject's name on the first
 * instance found. Names outside the seven listed do nothing.
 */
using UnityEngine;

public class Pause_Menu_Get_Name : MonoBehaviour {
	/// <summary>
	/// Hides the inherited name property and holds a copy of the GameObject's name taken on each
	/// click.
	/// </summary>
	[HideInInspector]
	public string name;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		name=this.gameObject.name;
		if(name=="PauseBtn")
		{
			FindObjectOfType<Pause_Menu_New>().pause();
		}
		if(name=="close")
		{
			FindObjectOfType<Pause_Menu_New>().close();
		}
		if(name=="home")
		{
			FindObjectOfType<Pause_Menu_New>().home();
		}
		if(name=="restart")
		{
			FindObjectOfType<Pause_Menu_New>().restart();
		}
		if(name=="back")
		{
			FindObjectOfType<Pause_Menu_New>().back();
		}
		if(name=="rate")
		{
			FindObjectOfType<Pause_Menu_New>().rate();
		}
		if (name == "fb")
		{
			FindObjectOfType<Pause_Menu_New>().facebook();
		}
		
	}
}
