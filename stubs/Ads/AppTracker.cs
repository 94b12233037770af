// Stand-in for the LeadBolt AppTracker SDK: its stand-in network caches a blank ad for each
// placement asked for, which loadModule shows and uses up.
using System.Collections.Generic;

namespace AppTrackerUnitySDK
{
	public static class AppTrackerAndroid
	{
		static HashSet<string> cached = new HashSet<string>();

		/// <summary>
		/// Host: how many ads have been shown.
		/// </summary>
		public static int shown { get; private set; }

		public static void startSession(string apiKey, bool autoCache)
		{
		}

		public static void loadModuleToCache(string placement)
		{
			cached.Add(placement);
		}

		public static bool isAdReady(string placement)
		{
			return cached.Contains(placement);
		}

		public static void loadModule(string placement)
		{
			if (cached.Remove(placement))
			{
				shown++;
			}
		}
	}
}
