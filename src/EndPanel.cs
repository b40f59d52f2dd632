/*
 * End-of-match panel controller that lets the player pick one of two buttons with the arrow keys
 * and confirm with Return, joystick button 0 or a typed newline. The choice lives in
 * TimeSet.instance.buttonNum: 1 selects the first button (return to StartScene) and 2 selects the
 * second (replay). Any other value makes Update ignore input. Each frame the selected button is
 * tweened up to 1.1 scale and the other back to 1. Replay clears both scores, sets the game time
 * to 180 and the countdown to 3, hides the panel and result sprites, then enables play after 3
 * seconds.
 */
using UnityEngine;
using System.Collections;


public class EndPanel : MonoBehaviour {
    public UIPanel myPanel;
    public UISprite mySpriteWin;
    public UISprite mySpriteLose;
    public UISprite mySpriteDraw;
		
	public UISprite mySprite;

  public UILabel myBoyLable;
  public UILabel myGrilLabel;

  public UISprite myTimeSprite;
		
    /// <summary>
    /// Index 0 is highlighted when buttonNum is 1, and index 1 when it is 2.
    /// </summary>
    public GameObject[] myButton=new GameObject[2];
					
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	if ( TimeSet.instance.buttonNum==1)
	{
            

			if (Input.anyKey){

				if(Input.GetKey(KeyCode.Return)||Input.GetKey(KeyCode.JoystickButton0)||
						Input.inputString.Length>0 && Input.inputString.ToCharArray()[0] == '\n')
				{
                    OnClickLoadlevel();


				}

			}

		if(Input.GetKey(KeyCode.RightArrow)){


			TimeSet.instance.boolEnd=false;
			TimeSet.instance.buttonNum=2;
	
		}

        // This runs every frame, so the highlight moves as soon as buttonNum changes.
        OnClickEnd(myButton[0]);
        OnClickEndRecovery(myButton[1]);
		

	}
	else if(TimeSet.instance.buttonNum==2)
	{
            
		if (Input.anyKey){

				 if(Input.GetKey(KeyCode.Return)||Input.GetKey(KeyCode.JoystickButton0)||
						Input.inputString.Length>0 && Input.inputString.ToCharArray()[0] == '\n')
				{
                     OnClickAgainPlay();

				}

			}

        OnClickEnd(myButton[1]);
        OnClickEndRecovery(myButton[0]);

				if(Input.GetKey(KeyCode.LeftArrow)){


			TimeSet.instance.boolEnd=false;
			TimeSet.instance.buttonNum=1;
		
		}

		}

		}



    public void OnClickEnd(GameObject obj)
    {
		
        Vector3 myScale = new Vector3(1.1f, 1.1f, 1.1f);

        TweenScale tScale = TweenScale.Begin(obj, 0.1f, myScale);
        // The keyframes go from 0 with slope 1 to 1 with slope 0, so the 0.1 s scale change starts
        // fast and eases out.
        tScale.animationCurve = new AnimationCurve(new Keyframe(0.0f, 0.0f, 0.0f, 1f), new Keyframe(1f, 1f, 1f, 0.0f));

    }

    public void OnClickEndRecovery(GameObject obj)
    {

        Vector3 myScale = new Vector3(1f, 1f, 1f);

        TweenScale tScale = TweenScale.Begin(obj, 0.1f, myScale);
        tScale.animationCurve = new AnimationCurve(new Keyframe(0.0f, 0.0f, 0.0f, 1f), new Keyframe(1f, 1f, 1f, 0.0f));

    }

	IEnumerator GameAgain(){
		yield return new WaitForSeconds(2);

	}

	public void OnClickAgainPlay(){

        myBoyLable.text = "0";
        myGrilLabel.text = "0";

          // Setting this to 0 makes Update skip both branches, so keys do nothing until it is set
          // to 1 or 2 again.
          TimeSet.instance.buttonNum=0;
          TimeSet.instance.boolEnd=true;
		    
          GameController.instance.Score2=0;
          GameController1.instance.Score2=0;
          TimeSet.instance.gameTime=180;
		
		    myPanel.gameObject.SetActive(false);
            mySpriteDraw.gameObject.SetActive(false);
            mySpriteWin.gameObject.SetActive(false);
            mySpriteLose.gameObject.SetActive(false);
            TimeSet.instance.boolEndPanel=false;

            TimeCountDown.instance.myNum = 3;
            myTimeSprite.gameObject.SetActive(true);
            mySprite.gameObject.SetActive(true);

            StartCoroutine(StartAgain());
		   // This runs at once, because StartAgain waits 3 seconds before it sets boolGamePlay.
		   TimeCountDown.instance.boolCountDownEnd=false;
	}





        public void OnClickLoadlevel() {
        
            print("yunxing");

            Application.LoadLevel("StartScene");

        }
        IEnumerator StartAgain()
        {
            yield return new WaitForSeconds(3);
            TimeSet.instance.boolGamePlay = true;
        }

}
