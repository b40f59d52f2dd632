using UnityEngine;

/// <summary>
/// Start menu. buttonNum 1 means Start has focus, 2 means About has focus, 3 means the About panel
/// is open.
/// </summary>
public class LoadLevel : MonoBehaviour 
{
	public Transform myCamera;
	
	public static LoadLevel instance;
	public UIPanel mySayPanel;
	public bool boolAbout;//关于界面标示
	public GameObject[] myButton=new GameObject[2];
	public UISprite[] mySprite=new UISprite[2];
	public int buttonNum=1;
	// The notice's state as the last frame ended, so the Enter that closes it does not reach the menu.
	bool boolGameUpLast=true;
	// Use this for initialization
	void Start () 
	{
		// Set in Start, so other scripts reading instance before this runs see null.
		instance=this;//代理
		// The analytics session is started again each time this scene loads.
		Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY","xiaomi");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Menu keys are ignored until the update notice is closed, and in the frame that closes it.
		if(GameUp.boolGameUp==false&&boolGameUpLast==false)
		{
			if(buttonNum==1)
			{
				//开始界面按键操作
				if(Input.anyKey==true)  
				{
					if(Input.GetKeyDown(KeyCode.Return)
						||Input.GetKeyDown(KeyCode.KeypadEnter)
						||Input.inputString.Length>0
						&&Input.inputString.ToCharArray()[0]=='\n')
					{
						OnClickLoadlevel();
					}
				}
				// Down moves focus to About, and Up moves it back; focus does not wrap.
				if(Input.GetKeyDown(KeyCode.DownArrow))
				{
						
					buttonNum=2;
					
				}
				// Set every frame; the "(2)" sprite marks the focused button.
				mySprite[0].spriteName="start (2)";
				mySprite[1].spriteName="about";
			}
			else if(buttonNum==2)
			{
				//开始界面按键操作
				if(Input.anyKey==true)  
				{
					if(Input.GetKeyDown(KeyCode.Return)
						||Input.GetKeyDown(KeyCode.KeypadEnter)
						||Input.inputString.Length>0
						&&Input.inputString.ToCharArray()[0]=='\n')
					{
						mySayPanel.gameObject.SetActive(true);
						buttonNum=3;
						boolAbout=true;
					}
				}
				if(Input.GetKeyDown(KeyCode.UpArrow))
				{
					buttonNum=1;
				}
				mySprite[0].spriteName="start";
				mySprite[1].spriteName="about (2)";
			}
			else if(buttonNum==3)
			{
				// While About is open, only Enter does anything; it closes the panel and gives
				// focus back to About.
				if(Input.anyKey==true)  
				{
					if(Input.GetKeyDown(KeyCode.Return)
						||Input.GetKeyDown(KeyCode.KeypadEnter)
						||Input.inputString.Length>0
						&&Input.inputString.ToCharArray()[0]=='\n')
					{
						buttonNum=2;
						mySayPanel.gameObject.SetActive(false);
						boolAbout=false;
					}
				}
			}
		}
		boolGameUpLast=GameUp.boolGameUp;
	}
	public void OnClick(GameObject obj)
	{
		Vector3 myScale = new Vector3(1.1f,1.1f,1.1f);
		TweenScale tween = TweenScale.Begin(obj, 0.1f, myScale);
		// With tangents of 1 at both ends, the curve rises in a straight line from 0 to 1 over
		// the 0.1 s.
		tween.animationCurve = new AnimationCurve(new Keyframe(0f, 0.0f, 0f, 1f),new Keyframe(1f, 1f, 1f, 0f));
	}
	public void OnClickRecovery(GameObject obj)
	{
		Vector3 myScale = new Vector3(1f,1f,1f);
		TweenScale tween = TweenScale.Begin(obj, 0.1f, myScale);
		tween.animationCurve = new AnimationCurve(new Keyframe(0f, 0.0f, 0f, 1f),new Keyframe(1f, 1f, 1f, 0f));
	}
	void OnClickLoadlevel()
	{
		Application.LoadLevel("JewelGameSample");
	}
}
