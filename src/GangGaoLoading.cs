/*
 * Shows an ad image from the ad server full screen, or opens StartScene when the server can't be
 * reached. CheckUp keeps sending requests. A reply with result "1" stores ad_url and starts
 * CheckGuangGao, which downloads that image into the GUITexture.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class GangGaoLoading : MonoBehaviour {
	int times = 0;
	public string ad_url = "null";
	// Use this for initialization
	void Start () {
		StartCoroutine (CheckUp ());
		guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator CheckUp()
	{
		while (true)
		{
			// times counts every request, failed or not, so LoadingLevelNow runs only when the
			// seventh request is the one that fails.
			times ++;
			string url = "http://adserver.example/tvgame/get_ad.php";
			WWW getData = new WWW(url);
			Debug.Log(url);
			yield return getData;
			if (getData.error != null)
			{
				Debug.Log(getData.error);
				
				//============当6秒检测不到特殊的广告的时候就进入游戏====================
				if(times == 7) // 外指网络不畅时直接切入正在的广告播放界面  6吧
				{
					StartCoroutine (LoadingLevelNow());
				}
			}
			else
			{
				//{"result":"1","message":""}
				JsonData jd = JsonMapper.ToObject(getData.text);
				string result = jd["result"].ToString();
				if(result == "1")  // 1网络ok 有广告  0 网络ok无数据
				{
					ad_url = jd["ad_url"].ToString() ;
					Debug.Log("ad_url:"+ ad_url);
					//===========网络ok  有数据==================
					StartCoroutine (CheckGuangGao());
				}
			}	
			
		}
	}
	
	IEnumerator CheckGuangGao()
	{
		// Downloads the image named by ad_url and stretches it over the whole screen.
		WWW www = new WWW(ad_url);
		yield return www;
		guiTexture.texture = www.texture;
		guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	}
	
	IEnumerator LoadingLevelNow()
	{
		yield return new WaitForSeconds(0f);
		Debug.Log("111111111111111111111111111111111");
		Application.LoadLevel("StartScene");
	}
	
}
