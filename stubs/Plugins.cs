// Stand-ins for Prime31's Android plugins (AdMob, Tapjoy, Chartboost, Etcetera, Flurry): each call prints one line
// naming itself and its arguments, and does nothing else: no ad, no offer wall, no review page, no network.
using System;

public enum AdMobAndroidAd
{
	BANNER
}

public enum AdMobAdPlacement
{
	TOP_CENTER
}

public enum TapjoyAdPlacement
{
	BOTTOM_CENTER
}

static class PluginLog
{
	public static void Print(string call, params object[] args)
	{
		Console.WriteLine(call + "(" + string.Join(", ", args) + ")");
	}
}

public static class AdMobAndroid
{
	public static void init(string publisherId)
	{
		PluginLog.Print("AdMobAndroid.init", publisherId);
	}

	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		PluginLog.Print("AdMobAndroid.createBanner", type, placement);
	}

	public static void destroyBanner()
	{
		PluginLog.Print("AdMobAndroid.destroyBanner");
	}
}

public static class TapjoyAndroid
{
	public static void init(string appId, string secretKey, bool debug)
	{
		PluginLog.Print("TapjoyAndroid.init", appId, secretKey, debug);
	}

	public static void getTapPoints()
	{
		PluginLog.Print("TapjoyAndroid.getTapPoints");
	}

	public static void showDisplayAd(TapjoyAdPlacement placement)
	{
		PluginLog.Print("TapjoyAndroid.showDisplayAd", placement);
	}

	public static void destroyBanner()
	{
		PluginLog.Print("TapjoyAndroid.destroyBanner");
	}

	public static void showOffers()
	{
		PluginLog.Print("TapjoyAndroid.showOffers");
	}
}

public static class ChartBoostAndroid
{
	public static void init(string appId, string appSignature)
	{
		PluginLog.Print("ChartBoostAndroid.init", appId, appSignature);
	}

	public static void cacheInterstitial(string location)
	{
		PluginLog.Print("ChartBoostAndroid.cacheInterstitial", location);
	}

	public static void showInterstitial(string location)
	{
		PluginLog.Print("ChartBoostAndroid.showInterstitial", location);
	}
}

public static class EtceteraAndroid
{
	public static void initTTS()
	{
		PluginLog.Print("EtceteraAndroid.initTTS");
	}

	public static void resetAskForReview()
	{
		PluginLog.Print("EtceteraAndroid.resetAskForReview");
	}

	public static void askForReviewNow(string title, string message, string packageName, bool isAmazonAppStore)
	{
		PluginLog.Print("EtceteraAndroid.askForReviewNow", title, message, packageName, isAmazonAppStore);
	}
}

public static class FlurryAndroid
{
	public static void enableAppCircle(string intentName)
	{
		PluginLog.Print("FlurryAndroid.enableAppCircle", intentName);
	}

	public static void onStartSession(string apiKey)
	{
		PluginLog.Print("FlurryAndroid.onStartSession", apiKey);
	}
}
