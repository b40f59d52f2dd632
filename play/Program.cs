// The example that does the Unity player's part: it builds each scene's objects in code, as a scene
// file would hold them, runs frames in real time, passes the keyboard in and prints what is on screen.
// Start: dotnet run --project play -- [first scene, default Loading]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Only these six console keys reach the game; any other key is read and dropped, so
	/// KeypadEnter and JoystickButton0 never come from the keyboard.
	/// </summary>
	static Dictionary<ConsoleKey, KeyCode> keyCodes = new Dictionary<ConsoleKey, KeyCode>
	{
		{ ConsoleKey.Enter, KeyCode.Return }, { ConsoleKey.Escape, KeyCode.Escape },
		{ ConsoleKey.UpArrow, KeyCode.UpArrow }, { ConsoleKey.DownArrow, KeyCode.DownArrow },
		{ ConsoleKey.LeftArrow, KeyCode.LeftArrow }, { ConsoleKey.RightArrow, KeyCode.RightArrow },
	};

	// Runs frames until the game quits, printing the screen whenever it changes.
	static void Main(string[] args)
	{
		// The builder must be set before the first LoadScene, which calls it to create the scene's
		// objects; without it every scene would load empty.
		Player.sceneBuilder = Build;
		Player.LoadScene(args.Length > 0 ? args[0] : "Loading");
		Stopwatch clock = Stopwatch.StartNew();
		double last = 0;
		string shown = null;
		while (!Player.quit)
		{
			// Frames are about 50 ms apart, but the delta given to Frame is measured on the
			// stopwatch, so a slow frame yields a larger step, not a lost one.
			Thread.Sleep(50);
			List<KeyCode> keys = new List<KeyCode>();
			// Reading KeyAvailable throws when input is redirected, so that check comes first; the
			// loop drains every pending key, putting all presses since the last frame into this
			// one.
			while (!Console.IsInputRedirected && Console.KeyAvailable)
				if (keyCodes.TryGetValue(Console.ReadKey(true).Key, out KeyCode key)) keys.Add(key);
			double now = clock.Elapsed.TotalSeconds;
			Player.Frame((float)(now - last), keys.ToArray());
			last = now;
			// shown starts null, so the first screen always prints; after that a line appears only
			// when something visible changes.
			string screen = OnScreen();
			if (screen != shown) Console.WriteLine(shown = screen);
		}
	}

	// The scene, then each object on screen with its sprite name, label text or picture size.
	static string OnScreen()
	{
		List<string> parts = new List<string> { Player.scene + ":" };
		foreach (GameObject o in Player.objects)
		{
			GUITexture picture = o.guiTexture;
			UISprite sprite = o.GetComponent<UISprite>();
			UILabel label = o.GetComponent<UILabel>();
			// && binds tighter than ||, so an object is skipped if it is inactive in its
			// hierarchy, has a disabled renderer, or has a GUITexture with zero alpha.
			if (!o.activeInHierarchy || o.renderer != null && !o.renderer.enabled || picture != null && picture.color.a == 0) continue;
			// A sprite wins over a label and a label over a picture, giving entries such as
			// Start[start (2)] or Clock"03:00".
			if (sprite != null) parts.Add(o.name + "[" + sprite.spriteName + "]");
			else if (label != null) parts.Add(o.name + "\"" + label.text + "\"");
			else if (picture != null && picture.texture != null) parts.Add(o.name + "[picture " + picture.pixelInset.width + "x" + picture.pixelInset.height + "]");
			else parts.Add(o.name);
		}
		return string.Join(" ", parts);
	}

	/// <summary>
	/// The GameObject constructor already registers the object with Player, and a script is listed
	/// even on an inactive object; Frame skips it until the object and its parents are active.
	/// </summary>
	static T Make<T>(string name, Component parent = null, bool active = true) where T : Component, new()
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent == null ? null : parent.gameObject.transform;
		o.SetActive(active);
		return o.AddComponent<T>();
	}

	// Creates a scene's objects, wired as the scene file would wire them; other scenes are empty.
	public static void Build(string scene)
	{
		// A scene name with no case here loads with no objects, and the screen shows just the name
		// and a colon.
		switch (scene)
		{
			case "Loading":
				// Seven pieces start hidden and kinematic; AdTests expects Piece1 shown and moving
				// after 0.7 s while Piece0 stays hidden.
				GameObject[] pieces = new GameObject[7];
				for (int i = 0; i < pieces.Length; i++)
				{
					pieces[i] = new GameObject("Piece" + i);
					pieces[i].AddComponent<Renderer>().enabled = false;
					pieces[i].AddComponent<Rigidbody2D>().isKinematic = true;
				}
				Loading loading = Make<Loading>("Loading");
				loading.obj = pieces;
				loading.gameObject.AddComponent<GuangGao>();
				break;
			case "GuangGao":
				Make<GUITexture>("Ad").gameObject.AddComponent<GuangGaoTexture>();
				break;
			case "GuangGaoTEST":
				GameObject animation = new GameObject("Donghua");
				GUITexture ad = Make<GUITexture>("Ad");
				// Zero alpha keeps Ad off the printed screen; AdTests expects 0.5 once the ad
				// shows.
				ad.color = new Color(0.5f, 0.5f, 0.5f, 0f);
				ad.gameObject.AddComponent<GangGaoLoading>();
				GuangGaoTEST test = Make<GuangGaoTEST>("GuangGaoTEST");
				test.objDonghua = animation;
				test.objGuangGao = ad.gameObject;
				break;
			case "StartScene":
				UISprite start = Make<UISprite>("Start"), about = Make<UISprite>("About");
				start.spriteName = "start (2)";
				about.spriteName = "about";
				UIPanel aboutPanel = Make<UIPanel>("AboutPanel", null, false), upPanel = Make<UIPanel>("UpPanel", null, false);
				UILabel upLabel = Make<UILabel>("UpLabel", upPanel);
				upLabel.text = "A new version is out.";
				Make<UISprite>("Sprite_OK", upPanel).spriteName = "ok";
				Make<UISprite>("Sprite_Cancel", upPanel).spriteName = "cancel";
				LoadLevel menu = Make<LoadLevel>("Menu");
				menu.mySayPanel = aboutPanel;
				// The two arrays are indexed alike, Start at 0 and About at 1; MenuTests expects
				// buttonNum 1 after one DownArrow.
				menu.myButton = new GameObject[] { start.gameObject, about.gameObject };
				menu.mySprite = new UISprite[] { start, about };
				GameUp up = menu.gameObject.AddComponent<GameUp>();
				up.upPanel = upPanel;
				up.upLabel = upLabel;
				menu.gameObject.AddComponent<EscGame>();
				break;
			case "JewelGameSample":
				Make<GameController>("GameController");
				Make<GameController1>("GameController1");
				Transform boy = new GameObject("Boy").transform, gril = new GameObject("Gril").transform;
				boy.position = new Vector3(-300f, 0f, 0f);
				gril.position = new Vector3(300f, 0f, 0f);
				UISprite countDown = Make<UISprite>("CountDown"), timeSprite = Make<UISprite>("TimeSprite");
				countDown.spriteName = "ready";
				timeSprite.spriteName = "3";
				UILabel clock = Make<UILabel>("Clock"), boyScore = Make<UILabel>("BoyScore"), grilScore = Make<UILabel>("GrilScore");
				clock.text = "03:00";
				boyScore.text = grilScore.text = "0";
				// Badges start inactive, take their sprite names from their lower-cased object
				// names, and grow from zero scale over 0.5 s once a script enables the disabled
				// tween.
				UISprite[] badges = { Make<UISprite>("Win", null, false), Make<UISprite>("Lose", null, false), Make<UISprite>("Draw", null, false) };
				foreach (UISprite badge in badges)
				{
					badge.spriteName = badge.gameObject.name.ToLower();
					TweenScale tween = badge.gameObject.AddComponent<TweenScale>();
					tween.from = new Vector3(0f, 0f, 0f);
					tween.duration = 0.5f;
					tween.enabled = false;
				}
				UIPanel endPanel = Make<UIPanel>("EndPanel", null, false);
				UISprite toStart = Make<UISprite>("Button_Start", endPanel), again = Make<UISprite>("Button_Again", endPanel);
				toStart.spriteName = "menu";
				again.spriteName = "again";
				// One object that is never hidden holds the match's scripts.
				GameObject game = new GameObject("Game");
				// Frame gives scripts on an inactive object neither Start nor Update, so those
				// placed here keep running while EndPanel and the badges are hidden.
				TimeCountDown countdown = game.AddComponent<TimeCountDown>();
				countdown.mySprite = countDown;
				countdown.myTimeSprite = timeSprite;
				TimeSet time = game.AddComponent<TimeSet>();
				time.myTimeLabel = clock;
				time.mySpriteWin = badges[0];
				time.mySpriteLose = badges[1];
				time.mySpriteDraw = badges[2];
				time.Boy = boy;
				time.Gril = gril;
				time.myEndPanel = endPanel;
				EndPanel end = game.AddComponent<EndPanel>();
				end.myPanel = endPanel;
				end.mySpriteWin = badges[0];
				end.mySpriteLose = badges[1];
				end.mySpriteDraw = badges[2];
				end.mySprite = countDown;
				end.myBoyLable = boyScore;
				end.myGrilLabel = grilScore;
				end.myTimeSprite = timeSprite;
				// Index 0 is Button_Start and 1 Button_Again; in MatchTests RightArrow then Return
				// restarts, and RightArrow, LeftArrow, Return goes to StartScene.
				end.myButton = new GameObject[] { toStart.gameObject, again.gameObject };
				game.AddComponent<ReturnStart>();
				break;
		}
	}
}
