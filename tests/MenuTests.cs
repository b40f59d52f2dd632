/*
 * Checks the start menu: GameUp.boolGameUp is static, so each test sets it before Frames.Load to
 * choose whether the update notice opens; keys go in through Frames.Press.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void UpdateNoticeHoldsTheMenuUntilClosed()
	{
		GameUp.boolGameUp = true;
		Frames.Load("StartScene");
		Frames.Wait(0.1f);
		Assert.NotNull(GameObject.Find("UpPanel"));
		// While the notice is open DownArrow still moves the selection, and Return closes the
		// notice without leaving the scene.
		Frames.Press(KeyCode.DownArrow);
		Assert.Equal(1, LoadLevel.instance.buttonNum);
		Frames.Press(KeyCode.Return);
		Frames.Wait(0.1f);
		Assert.Null(GameObject.Find("UpPanel"));
		Assert.Equal("StartScene", Player.scene);
		foreach (string button in new[] { "Sprite_OK", "Sprite_Cancel" })
		{
			GameUp.boolGameUp = true;
			Frames.Load("StartScene");
			Frames.Wait(0.1f);
			GameObject.Find("Menu").GetComponent<GameUp>().UpBack(GameObject.Find(button));
			Assert.Null(GameObject.Find("UpPanel"));
			Assert.False(GameUp.boolGameUp);
		}
	}

	[Fact]
	public void MenuOpensAboutQuitsAndStarts()
	{
		GameUp.boolGameUp = false;
		// Console output is captured over the first two frames only, to find the analytics line.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Frames.Load("StartScene");
		Frames.Wait(0.1f);
		Console.SetOut(console);
		Assert.Contains("analytics session started", output.ToString());
		GameObject start = GameObject.Find("Start");
		LoadLevel.instance.OnClick(start);
		Frames.Wait(0.2f);
		Assert.Equal(1.1f, start.transform.localScale.x, 3);
		LoadLevel.instance.OnClickRecovery(start);
		Frames.Wait(0.2f);
		Assert.Equal(1f, start.transform.localScale.x, 3);

		Frames.Press(KeyCode.DownArrow);
		Frames.Press(KeyCode.Return);
		Assert.NotNull(GameObject.Find("AboutPanel"));
		Assert.Equal("about (2)", GameObject.Find("About").GetComponent<UISprite>().spriteName);
		// Escape with About open does not quit; after Return closes it, Escape does.
		Frames.Press(KeyCode.Escape);
		Assert.False(Player.quit);
		Frames.Press(KeyCode.Return);
		Assert.Null(GameObject.Find("AboutPanel"));
		Frames.Press(KeyCode.Escape);
		Assert.True(Player.quit);
		// Frame keeps running after the quit flag is set, so the menu still answers keys.
		Frames.Press(KeyCode.UpArrow);
		Frames.Press(KeyCode.Return);
		Assert.Equal("JewelGameSample", Player.scene);
	}
}
