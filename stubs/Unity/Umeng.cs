// Stand-in for Umeng analytics: it only says that the session started, with the key and channel.
using System;

namespace Umeng
{
	public static class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
		{
			Console.WriteLine("Umeng analytics session started (key " + appKey + ", channel " + channelId + ")");
		}
	}
}
