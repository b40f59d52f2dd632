using UnityEngine;

public class GameUp : MonoBehaviour 
{
	/// <summary>
	/// Static, so it outlives scene loads; LoadLevel ignores menu keys while this is true.
	/// </summary>
	public static bool boolGameUp=true;//升级开关
	
	public UIPanel upPanel;//提示面板
	public UILabel upLabel;//提示板
	
	// Use this for initialization
	void Start () 
	{
		if(boolGameUp==true)
		{
			upPanel.gameObject.SetActive(true);
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Remote Enter can arrive as Return, KeypadEnter or a leading '\n' in inputString; &&
		// binds tighter than ||, so the length check guards only the char test.
		if(boolGameUp==true&&Input.anyKey)
		{
			//升级提示界面按键操作
			if(Input.GetKeyDown(KeyCode.Return)
				||Input.GetKeyDown(KeyCode.KeypadEnter)
				||Input.inputString.Length>0
				&&Input.inputString.ToCharArray()[0]=='\n')
			{
				upPanel.gameObject.SetActive(false);//返回主场界面
				boolGameUp=false;
			}
		}
	}
	/// <summary>
	/// OK and Cancel do the same thing, closing the notice.
	/// </summary>
	public void UpBack(GameObject obj)
	{
		if(obj.name=="Sprite_OK")
		{
			upPanel.gameObject.SetActive(false);//返回主场界面
			boolGameUp=false;
		}else if(obj.name=="Sprite_Cancel")
		{
			upPanel.gameObject.SetActive(false);//返回开始界面
			boolGameUp=false;
		}
	}
}
