/*
 * Runs a three-step countdown shown through myTimeSprite, then hides both sprites. One second
 * later it sets boolTimeStart and starts TimeSet's play unless its time has already ended.
 */
using UnityEngine;
using System.Collections;

public class TimeCountDown : MonoBehaviour 
{
	
	public static TimeCountDown instance;
	public UISprite mySprite;
	public UISprite myTimeSprite;
	public int myNum=3;
	public bool boolTimeStart;
	public bool boolCountDownEnd;
	// Use this for initialization
	void Start () 
	{
		instance = this;
		StartCoroutine(TimeReduce());
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	IEnumerator TimeReduce()
	{
		while(true)
		{
			yield return new WaitForSeconds(1f);
			if(!boolCountDownEnd)
			{
				// myNum starts at 3 and is decremented before the checks, so the sprite shows 2,
				// then 1. After the third tick myNum reaches 0 and is reset to 3, and
				// boolCountDownEnd stops further ticks.
				myNum--;
				if(myNum==3)
				{
					myTimeSprite.spriteName="3";
				}
				if(myNum==2)
				{
					myTimeSprite.spriteName="2";
				}
				if(myNum==1)
				{
					myTimeSprite.spriteName="1";
				}
			}
			if(myNum<=0)
			{
				
				boolCountDownEnd=true;
				myNum=3;
				myTimeSprite.spriteName="3";
				myTimeSprite.gameObject.SetActive(false);
				mySprite.gameObject.SetActive(false);
				StartCoroutine(TimeStart());
			}
		}
	}
	IEnumerator TimeStart()
	{
		yield return new WaitForSeconds(1f);
		boolTimeStart=true;
		if(!TimeSet.instance.boolTimeEnd)
		{
			TimeSet.instance.boolGamePlay=true;
		}
	}
}
