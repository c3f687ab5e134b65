// Stand-in for the StartApp ad SDK: an ad service, not rebuilt. An ad is "shown" by printing a
// line and counting it, so that a run or a test can see that one was asked for.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool ready;
		public static int shown;

		public static void loadAd()
		{
			ready = true;
		}

		/// <summary>
		/// Shows the ready ad for a back press and answers true; answers false when none is ready.
		/// </summary>
		public static bool onBackPressed(string gameObjectName)
		{
			if (!ready)
			{
				return false;
			}
			showAd();
			return true;
		}

		public static void showAd()
		{
			if (ready)
			{
				ready = false;
				shown++;
				Console.WriteLine("StartApp: ad shown (" + shown + " so far)");
			}
		}
	}
}
