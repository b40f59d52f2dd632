/*
 * Runs the Loading, GuangGao and GuangGaoTEST scenes against an ad server that serves a picture,
 * points at a missing file or does not exist, and checks what shows and when each scene gives way.
 * Each case calls Frames.AdServer before Frames.Load so the scene's requests reach the right port.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class AdTests
{
	[Fact]
	public void LoadingShowsPiecesThenGoesWhereTheAdCheckSays()
	{
		// A missing file makes the server answer result 0 and null leaves nothing listening; both
		// lead to StartScene.
		foreach ((string ad, string next) in new[] { (Frames.picture, "GuangGao"), ("missing.png", "StartScene"), (null, "StartScene") })
		{
			Frames.AdServer(ad);
			Frames.Load("Loading");
			Frames.Wait(0.7f);
			Assert.True(GameObject.Find("Piece1").renderer.enabled);
			Assert.False(GameObject.Find("Piece1").rigidbody2D.isKinematic);
			Assert.False(GameObject.Find("Piece0").renderer.enabled);
			// 0.7 + 6.2 = 6.9 s is still Loading and 7.2 s is not, so the switch falls between
			// them.
			Frames.Wait(6.2f);
			Assert.Equal("Loading", Player.scene);
			Frames.Wait(0.3f);
			Assert.Equal(next, Player.scene);
		}
	}

	[Fact]
	public void AdScreenShowsThePictureThenTheMenuOrGoesStraightThere()
	{
		Frames.AdServer(Frames.picture);
		Frames.Load("GuangGao");
		Frames.Wait(0.2f);
		GUITexture ad = GameObject.Find("Ad").guiTexture;
		Assert.Equal(File.ReadAllBytes(Frames.picture), ((Texture2D)ad.texture).bytes);
		Assert.Equal(Screen.width, ad.pixelInset.width);
		Frames.Wait(2.7f);
		Assert.Equal("GuangGao", Player.scene);
		Frames.Wait(0.5f);
		Assert.Equal("StartScene", Player.scene);
		foreach (string none in new[] { "missing.png", null })
		{
			Frames.AdServer(none);
			Frames.Load("GuangGao");
			Frames.Wait(0.2f);
			Assert.Equal("StartScene", Player.scene);
		}
	}

	[Fact]
	public void AdTimingShowsTheAdOnTheSeventhPass()
	{
		Frames.AdServer(Frames.picture);
		Frames.Load("GuangGaoTEST");
		GUITexture ad = GameObject.Find("Ad").guiTexture;
		Frames.Wait(7f);
		Assert.NotNull(GameObject.Find("Donghua"));
		Assert.Equal(0f, ad.color.a);
		Frames.Wait(0.6f);
		Assert.Null(GameObject.Find("Donghua"));
		Assert.Equal(0.5f, ad.color.a);
		Assert.Equal(File.ReadAllBytes(Frames.picture), ((Texture2D)ad.texture).bytes);
		Frames.Wait(2.6f);
		Assert.Equal("GuangGaoTEST", Player.scene);
		Frames.Wait(0.4f);
		Assert.Equal("StartScene", Player.scene);
	}

	[Fact]
	public void AdLoaderLeavesAfterSevenFailedRequests()
	{
		// Only a dead port here; the scene must give up between 0.3 and 0.5 s.
		Frames.AdServer();
		Frames.Load("GuangGaoTEST");
		Frames.Wait(0.3f);
		Assert.Equal("GuangGaoTEST", Player.scene);
		Frames.Wait(0.2f);
		Assert.Equal("StartScene", Player.scene);
	}
}
