/*
 * Shows obj[1] to obj[6], one every 0.6 seconds, by turning on each one's renderer and physics.
 * Loads sceneName after seven seconds; GuangGao may change sceneName through instance.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour 
{
	public static Loading instance;
	int Times;
	public GameObject[] obj=new GameObject[7];
	public string sceneName = "StartScene";
	
	
	// Use this for initialization
	IEnumerator Start () 
	{
		StartCoroutine(ShowObjects());
		instance = this;
		yield return new WaitForSeconds (7f);
		Application.LoadLevel (sceneName);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	IEnumerator ShowObjects()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.6f);
			Times++;
			// Clamping keeps later passes on obj[6], the last element.
			if(Times>6)
			{
				Times=6;
			}
			Debug.Log("Time:"+Times);
			obj[Times].renderer.enabled=true;
			obj[Times].rigidbody2D.isKinematic=false;
		}
		
	}
}
