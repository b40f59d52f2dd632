using UnityEngine;

public class GameController1 : MonoBehaviour 
{
	public static GameController1 instance;
	public int Score2;
	
	// Use this for initialization
	void Start () 
	{
		instance=this;
	}
}
