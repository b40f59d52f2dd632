using UnityEngine;
using System.Collections;
using LitJson;

public class GuangGaoTexture : MonoBehaviour {
	public string ad_url = "null";
	// Use this for initialization
	void Start () {
		StartCoroutine (CheckUp ());
		guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// ad_url is read from a reply with result "1"; a failed request or any other result opens
	/// StartScene at once.
	/// </summary>
	IEnumerator CheckUp()
	{
		string url = "http://adserver.example/tvgame/get_ad.php";
		WWW getData = new WWW(url);
		Debug.Log(url);
		yield return getData;
		if (getData.error != null)
		{
			Debug.Log(getData.error);
			Application.LoadLevel("StartScene");
		}
		else
		{
			//{"result":"1","message":""}
			JsonData jd = JsonMapper.ToObject(getData.text);
			if(jd["result"].ToString() != "1")
			{
				Application.LoadLevel("StartScene");
				yield break;
			}
			ad_url = jd["ad_url"].ToString() ;
			Debug.Log("ad_url:"+ ad_url);
			//===============开始硬性加载===============
			//===========网络ok  有数据==================
			//===========显示在黑屏上==================
			StartCoroutine (CheckGuangGao());
			
		}		
	}
	
	/// <summary>
	/// Shows the downloaded picture full screen for 3 s, then opens StartScene.
	/// </summary>
	IEnumerator CheckGuangGao()
	{
		WWW www = new WWW(ad_url);
		yield return www;
		guiTexture.texture = www.texture;
		guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		yield return new WaitForSeconds(3f);
		Application.LoadLevel("StartScene");
	}

}
