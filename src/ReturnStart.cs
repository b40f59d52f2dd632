using UnityEngine;

public class ReturnStart : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Android's Back key reads as Escape; it returns to the menu.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("StartScene");
		}
	}
}
