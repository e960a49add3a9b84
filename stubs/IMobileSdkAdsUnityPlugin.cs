// Stand-in for the i-mobile ads plug-in (an ad service, not rebuilt): a full-screen spot that was
// registered and started prints its ad when shown, and the user closes it at once.
using System.Collections.Generic;
using UnityEngine;

public static class IMobileSdkAdsUnityPlugin
{
	static bool testMode;
	static HashSet<string> registered = new HashSet<string>(), started = new HashSet<string>();

	public static void setTestMode(bool testMode) => IMobileSdkAdsUnityPlugin.testMode = testMode;

	public static void registerFullScreen(string publisherId, string mediaId, string spotId) => registered.Add(spotId);

	public static void start(string spotId)
	{
		if (registered.Contains(spotId)) started.Add(spotId);
	}

	public static void show(string spotId)
	{
		if (started.Contains(spotId)) Host.Print("ad: full screen " + spotId + (testMode ? " (test)" : ""));
	}
}
