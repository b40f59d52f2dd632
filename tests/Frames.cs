using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the player loop with play/'s scenes, in frames of 0.05 s.
static class Frames
{
	public static void Load(string scene)
	{
		Player.sceneBuilder = Program.Build;
		Player.quit = false;
		Player.LoadScene(scene);
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < (int)System.Math.Round(seconds / 0.05f); i++) Player.Frame(0.05f);
	}

	public static void Press(params KeyCode[] keys)
	{
		Player.Frame(0.05f, keys);
	}
}
