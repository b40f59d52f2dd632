/*
 * Polls the ad server about once a second and leaves for StartScene at the seventh poll. When that
 * reply has result "1", objDonghua is hidden, objGuangGao is tinted and StartScene loads three
 * seconds later. When it is "0" or the request fails, StartScene loads at once.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class GuangGaoTEST : MonoBehaviour {

	int times = 0;
	public string ad_url = "null";
	public GameObject objDonghua;
	public GameObject objGuangGao;
	// Use this for initialization
	void Start () {
		StartCoroutine (CheckUp ());
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	IEnumerator CheckUp()
	{
		while (true)
		{
			// Each pass takes the one-second wait plus the request time, so times reaching 7 marks
			// a little over seven seconds.
			yield return new WaitForSeconds(1f);
			times ++;
			string url = "http://adserver.example/tvgame/get_ad.php";
			WWW getData = new WWW(url);
			Debug.Log(url);
			yield return getData;
			if (getData.error != null)
			{
				Debug.Log(getData.error);
				
				//============当6秒检测不到特殊的广告的时候就进入游戏====================
				if(times == 7) // 外指网络不畅时直接切入正在的广告播放界面
				{
					StartCoroutine (LoadingLevelNow());
				}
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
					Debug.Log("Ltimes:"+ times);
					//===========网络ok  有数据==================
					//===========6秒之内检测到线上广告,加载出来=================
					if(times == 7){// 第7秒时  就移除 跳转界面
						Debug.Log("times:"+ times);
						objDonghua.SetActive(false);
						objGuangGao.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
						StartCoroutine (LoadingLevel());
					}
				}
				else if(result == "0")  // 不管怎样第7秒就跳转到游戏
				{
					//===========跳主界面==================
					if(times == 7) // 第7秒没有检测到网络  加载游戏
					{
						StartCoroutine (LoadingLevelNow());
					}
				}
			}
			
		}
	}
	
	IEnumerator LoadingLevel()
	{
		// The three-second wait keeps the ad on screen before StartScene opens.
		yield return new WaitForSeconds(3f);
		Application.LoadLevel("StartScene");
	}
	
	IEnumerator LoadingLevelNow()
	{
		yield return new WaitForSeconds(0f);
		Debug.Log("111111111111111111111111111111111");
		Application.LoadLevel("StartScene");
	}
}
