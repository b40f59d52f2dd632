using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the player loop with play/'s scenes, in frames of 0.05 s.
static class Frames
{
	// The ad server stand-in's placeholder, copied beside the tests.
	public static string picture = Path.Combine(System.AppContext.BaseDirectory, "ad.png");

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

	// Points the game's requests at a port on this machine where nothing answers, or, given the --ad
	// picture, at the ad server stand-in started there.
	public static void AdServer(string ad = null)
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		HttpClient.DefaultProxy = new WebProxy(url);
		if (ad == null) return;
		string[] args = { "--urls", url, "--ad", ad };
		new Thread(() => Assembly.Load("AdServer").EntryPoint.Invoke(null, new object[] { args })) { IsBackground = true }.Start();
		for (int i = 0; i < 100 && new WWW(url + "/tvgame/get_ad.php").error != null; i++) Thread.Sleep(100);
	}
}
