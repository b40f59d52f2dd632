/*
 * Asks the ad server once whether an ad exists and sets the scene that the shared Loading object
 * opens next: GuangGao for result "1", StartScene for "0".
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class GuangGao : MonoBehaviour {
	public string ad_url = "null";
	// Use this for initialization
	void Start () {
		StartCoroutine (CheckUp ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator CheckUp()
	{
		string url = "http://adserver.example/tvgame/get_ad.php";
		WWW getData = new WWW(url);
		Debug.Log(url);
		yield return getData;
		// On a failed request or any other result, Loading keeps the sceneName it already had.
		if (getData.error != null)
		{
			Debug.Log(getData.error);
		}
		else
		{
			//{"result":"1","message":""}
			Debug.Log(getData.text);
			JsonData jd = JsonMapper.ToObject(getData.text);
			string result = jd["result"].ToString();
			string message = jd["message"].ToString();
			if(result == "1")  // 1网络ok 有广告  0 网络ok无数据
			{
				ad_url = jd["ad_url"].ToString() ;
				Debug.Log("ad_url:"+ ad_url);
				Loading.instance.sceneName = "GuangGao";
			}
			else if(result == "0")
			{
				//===========跳主界面==================
				Loading.instance.sceneName = "StartScene";
			}

		}		
	}
}
