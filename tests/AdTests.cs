using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : Launch
{
	[Fact]
	public void AppStartStartsEveryNetworkAndShowsTheSplashWhenNoInterstitialIsLoaded ()
	{
		Time.timeScale = 0;
		Add<AdInitialization> ("ads");
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("[AdMob] banner defaultBanner 300x250 TOP_LEFT", printed.ToString ());
		Assert.Contains ("[AdMob] native Native1 320x50 TOP_RIGHT", printed.ToString ());
		Assert.Contains ("[StartApp] splash shown", printed.ToString ());
		Assert.DoesNotContain ("interstitial shown", printed.ToString ());
		Engine.Frame (0.1f);
		Assert.True (Advertisement.IsReady () && AppLovin.IsPreloadedInterstitialVideo () && admob.Admob.Instance ().isInterstitialReady ());
	}

	[Fact]
	public void AppStartShowsNoAdOnceAdsAreBought ()
	{
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		Time.timeScale = 0;
		Add<AdInitialization> ("ads");
		Engine.Frame (0.1f);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("", printed.ToString ());
		Assert.False (Advertisement.IsReady () || AppLovin.IsPreloadedInterstitialVideo ());
	}

	[Fact]
	public void PausePausesWithOneFullScreenAdThenResumes ()
	{
		GameObject menu = new GameObject ("pausemenu");
		menu.SetActive (false);
		PauseScript pause = Add<PauseScript> ("pause");
		pause.pausemenu = menu;
		Engine.Frame (0.1f);
		Engine.Frame (0.1f);
		pause.pause ();
		Assert.Equal ((0f, 0f, true), (Time.timeScale, AudioListener.volume, menu.activeSelf));
		Assert.Contains ("[AdMob] banner LEFT 300x250 BOTTOM_LEFT", printed.ToString ());
		Assert.Contains ("[Unity Ads] video shown", printed.ToString ());
		Assert.DoesNotContain ("interstitial", printed.ToString ());
		pause.pause ();
		Assert.Equal ((1f, 1f, false), (Time.timeScale, AudioListener.volume, menu.activeSelf));
		Assert.Contains ("[AdMob] removed banner LEFT", printed.ToString ());
	}
}
