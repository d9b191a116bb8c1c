using UnityEngine;

public class DemoClick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Public so a UI event can call it; it only logs a message.
	/// </summary>
	public void Click()
	{
	    print("i'm here");
	}
}
