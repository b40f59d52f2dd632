/*
 * Runs a match countdown clock in whole seconds and shows it as MM:SS on a label, then picks the
 * result when time runs out. Start publishes the instance and launches TimeReduce, which ticks
 * once per second. At the end it compares the two controllers' Score2 values to show win/lose or
 * draw sprites, then starts EndPanel. EndPanel waits three seconds before setting buttonNum and
 * opening the end panel.
 */
using System.Collections;
using UnityEngine;

public class TimeSet : MonoBehaviour
{
    public UILabel myTimeLabel;

    public int gameTime = 180;

    private int min;

    private int sec;

    private string strmin;

    private string strsec;

    public UISprite mySpriteWin;

    public UISprite mySpriteLose;

    public UISprite mySpriteDraw;

    public Transform Boy;

    public Transform Gril;

    public UIPanel myEndPanel;

    /// <summary>
    /// Static handle to this component, assigned in Start.
    /// </summary>
    public static TimeSet instance;

    public bool boolGamePlay;

    public int buttonNum;

    public bool boolTimeEnd;

    public bool boolEnd = true;

    public bool boolEndPanel = true;

    private void Start()
    {
        instance = this;
        StartCoroutine(TimeReduce());
    }

    private void Update()
    {
    }

    /// <summary>
    /// Loops forever, waking every second to update the counter and redraw the label.
    /// </summary>
    private IEnumerator TimeReduce()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            // The clock only counts down while the TimeCountDown flag is set.
            if (TimeCountDown.instance.boolTimeStart)
            {
                gameTime--;
            }
            // The end branch runs on the tick after 00:00, when the counter reaches -1; clamping
            // it back to 0 keeps the label at 00:00.
            if (gameTime < 0)
            {
                gameTime = 0;
                if (gameTime == 0)
                {
                    boolEndPanel = true;
                    boolGamePlay = false;
                    // If GameController scores higher, the win sprite goes to Gril and the lose
                    // sprite to Boy. The next check places them the other way round, and equal
                    // scores show only the draw sprite.
                    if (GameController.instance.Score2 > GameController1.instance.Score2)
                    {
                        mySpriteWin.gameObject.SetActive(true);
                        mySpriteLose.gameObject.SetActive(true);
                        mySpriteWin.gameObject.transform.position = Gril.position;
                        mySpriteWin.gameObject.GetComponent<TweenScale>().enabled = true;
                        mySpriteLose.gameObject.transform.position = Boy.position;
                        mySpriteLose.gameObject.GetComponent<TweenScale>().enabled = true;
                        Debug.Log("yunxing");
                    }
                    if (GameController.instance.Score2 < GameController1.instance.Score2)
                    {
                        mySpriteWin.gameObject.SetActive(true);
                        mySpriteLose.gameObject.SetActive(true);
                        mySpriteWin.gameObject.transform.position = Boy.position;
                        mySpriteWin.gameObject.GetComponent<TweenScale>().enabled = true;
                        mySpriteLose.gameObject.transform.position = Gril.position;
                        mySpriteLose.gameObject.GetComponent<TweenScale>().enabled = true;
                        Debug.Log("yunxing");
                        Debug.Log("yunxing1");
                    }
                    if (GameController.instance.Score2 == GameController1.instance.Score2)
                    {
                        mySpriteDraw.gameObject.SetActive(true);
                        mySpriteDraw.gameObject.GetComponent<TweenScale>().enabled = true;
                    }
                    StartCoroutine(EndPanel());
                }
            }
            // For example, 75 seconds gives min 1 and sec 15, shown as "01:15"; 5 seconds shows
            // "00:05".
            min = gameTime / 60;
            sec = gameTime % 60;
            strmin = ((min < 10) ? "0" : string.Empty) + min;
            strsec = ((sec < 10) ? ":0" : ":") + sec;
            myTimeLabel.text = strmin + strsec;
        }
    }

    private IEnumerator EndPanel()
    {
        boolTimeEnd = true;
        yield return new WaitForSeconds(3f);
        if (boolEnd)
        {
            Debug.Log("1111111111111111111111111");
            buttonNum = 1;
        }
        if (boolEndPanel)
        {
            // Clearing the flag stops TimeReduce from decrementing the counter any further.
            TimeCountDown.instance.boolTimeStart = false;
            myEndPanel.gameObject.SetActive(true);
        }
    }
}
