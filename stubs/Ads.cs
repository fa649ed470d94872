// Stand-ins for the five ad networks' SDKs (AdMob, Unity Ads, AppLovin, Heyzap, StartApp): they show
// nothing, print one line per ad shown, removed or refused, and keep only the state that src/ reads.
using System;
using UnityEngine;

/// <summary>
/// An ad that a network loads on request: ready from the frame after the request, used up when shown.
/// </summary>
class AdLoad
{
	int requested = -1;
	public bool Ready => requested >= 0 && Time.frameCount > requested;

	public void Request ()
	{
		if (!Ready)
			requested = Time.frameCount;
	}

	public bool Use ()
	{
		if (!Ready)
			return false;
		requested = -1;
		return true;
	}
}

namespace admob
{
	public delegate void AdmobEventHandler (string eventName, string msg);

	public static class AdmobEvent
	{
		public const string onRewarded = "onRewarded";
	}

	public enum AdPosition
	{
		TOP_LEFT, TOP_RIGHT, MIDDLE_CENTER, BOTTOM_LEFT, BOTTOM_RIGHT
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize (320, 50);
		readonly int width, height;
		public AdSize (int width, int height) { this.width = width; this.height = height; }
		public override string ToString () => width + "x" + height;
	}

	public class Admob
	{
		internal static Admob instance;
		readonly AdLoad interstitial = new AdLoad (), rewardedVideo = new AdLoad ();
		public event AdmobEventHandler rewardedVideoEventHandler;

		public static Admob Instance () => instance ??= new Admob ();
		public void setTesting (bool testing) { }
		public void initAdmob (string bannerID, string fullID) { }
		public void loadInterstitial () => interstitial.Request ();
		public bool isInterstitialReady () => interstitial.Ready;
		public void showInterstitial () => Console.WriteLine (interstitial.Use () ? "[AdMob] interstitial shown" : "[AdMob] interstitial not ready");
		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string name) => Console.WriteLine ("[AdMob] banner " + name + " " + size + " " + position);
		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string nativeID, string name) => Console.WriteLine ("[AdMob] native " + name + " " + size + " " + position);
		public void removeBanner (string name) => Console.WriteLine ("[AdMob] removed banner " + name);
		public void removeNativeBanner (string name) => Console.WriteLine ("[AdMob] removed native " + name);
		public void loadRewardedVideo (string rewardedVideoID) => rewardedVideo.Request ();

		public void showRewardedVideo ()
		{
			if (!rewardedVideo.Use ()) {
				Console.WriteLine ("[AdMob] rewarded video not ready");
				return;
			}
			Console.WriteLine ("[AdMob] rewarded video shown");
			rewardedVideoEventHandler?.Invoke (AdmobEvent.onRewarded, "");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static AdLoad video = new AdLoad ();
		public static void Initialize (string gameId) => video.Request ();
		public static bool IsReady () => video.Ready;
		/// <summary>
		/// This prints a shown line whether or not IsReady is true, and it leaves the video ready
		/// for the next call; the Unity Ads SDK plays only a video that has finished loading.
		/// </summary>
		public static void Show () => Console.WriteLine ("[Unity Ads] video shown");
	}
}

public static class AppLovin
{
	internal static AdLoad interstitial = new AdLoad ();
	public static void SetSdkKey (string sdkKey) { }
	public static void InitializeSdk () { }
	public static void PreloadInterstitial () => interstitial.Request ();
	public static bool IsPreloadedInterstitialVideo () => interstitial.Ready;

	public static void ShowInterstitial ()
	{
		if (interstitial.Use ())
			Console.WriteLine ("[AppLovin] interstitial shown");
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start (string publisherId, int flags) { }
	}

	public static class HZInterstitialAd
	{
		internal static AdLoad interstitial = new AdLoad ();
		public static void Fetch () => interstitial.Request ();
		public static void Show () => Console.WriteLine (interstitial.Use () ? "[Heyzap] interstitial shown" : "[Heyzap] interstitial not ready");
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init () { }
		public static void loadAd () { }
		public static void showSplash () => Console.WriteLine ("[StartApp] splash shown");
	}
}
