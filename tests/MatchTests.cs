/*
 * Plays JewelGameSample frame by frame: the countdown, the clock, results set through the two
 * controllers' Score2, badge placement, the end panel's buttons and Escape. GameObject.Find skips
 * inactive objects, so a null from the helpers means hidden.
 */
using UnityEngine;
using Xunit;

public class MatchTests
{
	static string Sprite(string name)
	{
		GameObject o = GameObject.Find(name);
		return o == null ? null : o.GetComponent<UISprite>().spriteName;
	}

	/// <summary>
	/// Unlike Sprite, this throws if the label's object is hidden.
	/// </summary>
	static string Label(string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	// Plays on with the controllers' scores until the clock ends play; the end panel shows 3 s later.
	static void PlayTo(int score, int score1)
	{
		GameController.instance.Score2 = score;
		GameController1.instance.Score2 = score1;
		// 4000 steps of 0.05 s allow 200 s, more than the 03:00 clock; the loop stops as soon as
		// play ends.
		for (int i = 0; i < 4000 && TimeSet.instance.boolGamePlay; i++) Frames.Wait(0.05f);
		Assert.Equal("00:00", Label("Clock"));
		Frames.Wait(2.9f);
		Assert.Null(GameObject.Find("EndPanel"));
		Frames.Wait(0.2f);
		Assert.NotNull(GameObject.Find("EndPanel"));
		Frames.Wait(3f);
	}

	static void AssertAt(string badge, Transform side)
	{
		Assert.Equal(side.position, GameObject.Find(badge).transform.position);
		Assert.Equal(1f, GameObject.Find(badge).transform.localScale.x, 3);
	}

	[Fact]
	public void MatchCountsDownPlaysEndsAndRestarts()
	{
		Frames.Load("JewelGameSample");
		Transform boy = GameObject.Find("Boy").transform, gril = GameObject.Find("Gril").transform;
		// The countdown shows 3 at 0.5 s, 2 at 1.5 s, 1 at 2.5 s and is gone at 3.5 s; play starts
		// between 3.5 and 4.5 s.
		Frames.Wait(0.5f);
		Assert.Equal("3", Sprite("TimeSprite"));
		Frames.Wait(1f);
		Assert.Equal("2", Sprite("TimeSprite"));
		Frames.Wait(1f);
		Assert.Equal("1", Sprite("TimeSprite"));
		Frames.Wait(1f);
		Assert.Null(Sprite("TimeSprite"));
		Assert.False(TimeSet.instance.boolGamePlay);
		Frames.Wait(1f);
		Assert.True(TimeSet.instance.boolGamePlay);
		Assert.Equal("03:00", Label("Clock"));
		Frames.Wait(55f);
		Assert.Equal("02:05", Label("Clock"));

		// GameController's higher score puts Win on Gril; later GameController1's higher score
		// puts it on Boy.
		PlayTo(5, 3);
		AssertAt("Win", gril);
		AssertAt("Lose", boy);
		// Changed by hand so the restart is seen to reset it to 0.
		GameObject.Find("BoyScore").GetComponent<UILabel>().text = "3";
		Frames.Press(KeyCode.RightArrow);
		Frames.Press(KeyCode.Return);
		Assert.Equal("0", Label("BoyScore"));
		Assert.Equal(0, GameController.instance.Score2 + GameController1.instance.Score2);
		Assert.Equal(180, TimeSet.instance.gameTime);
		Assert.Null(GameObject.Find("EndPanel"));
		Assert.Null(GameObject.Find("Win"));
		Assert.Equal("3", Sprite("TimeSprite"));
		Assert.False(TimeSet.instance.boolGamePlay);
		// With the end panel gone, Return no longer leaves the scene.
		Frames.Press(KeyCode.Return);
		Assert.Equal("JewelGameSample", Player.scene);
		Frames.Wait(3f);
		Assert.True(TimeSet.instance.boolGamePlay);

		PlayTo(1, 4);
		AssertAt("Win", boy);
		AssertAt("Lose", gril);
		Frames.Press(KeyCode.RightArrow);
		Frames.Press(KeyCode.Return);
		Frames.Wait(3.5f);
		PlayTo(2, 2);
		Assert.NotNull(GameObject.Find("Draw"));
		Assert.Null(GameObject.Find("Win"));
		Frames.Press(KeyCode.RightArrow);
		Frames.Press(KeyCode.LeftArrow);
		Frames.Press(KeyCode.Return);
		Assert.Equal("StartScene", Player.scene);
	}

	[Fact]
	public void EscapeLeavesTheMatch()
	{
		Frames.Load("JewelGameSample");
		Frames.Wait(0.1f);
		Frames.Press(KeyCode.Escape);
		Assert.Equal("StartScene", Player.scene);
	}
}
