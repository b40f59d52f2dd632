using UnityEngine;

public class GameController : MonoBehaviour 
{
	public static GameController instance;
	public int Score2;
	
	// Use this for initialization
	void Start () 
	{
		instance=this;
	}
}
