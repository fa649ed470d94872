using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : Launch
{
	[Fact]
	public void AppStartStartsEveryNetworkAndShowsTheSplashWhenNoInterstitialIsLoaded ()
	{
		// Zeroing the time scale first shows that the component sets it back to 1 in Awake, since
		// no frame runs before the check.
		Time.timeScale = 0;
		Add<AdInitialization> ("ads");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (new[] { "[AdMob] banner defaultBanner 300x250 TOP_LEFT", "[AdMob] native Native1 320x50 TOP_RIGHT",
			"[AdMob] banner defaultBanner 300x250 TOP_LEFT", "[StartApp] splash shown" }, Lines ());
		// The loads asked for in Awake were made on frame 0; this frame makes frameCount 1, which
		// passes AdLoad.Ready for all three.
		Engine.Frame (0.1f);
		Assert.True (Advertisement.IsReady () && AppLovin.IsPreloadedInterstitialVideo () && admob.Admob.Instance ().isInterstitialReady ());
	}

	[Fact]
	public void AppStartShowsTheAdMobInterstitialOnceOneIsLoaded ()
	{
		// Loading on frame 0 and then running one frame leaves the AdMob interstitial ready by the
		// time Awake looks for it.
		admob.Admob.Instance ().loadInterstitial ();
		Engine.Frame (0.1f);
		Add<AdInitialization> ("ads");
		Assert.Contains ("[AdMob] interstitial shown", Lines ());
		Assert.DoesNotContain ("splash", printed.ToString ());
	}

	[Fact]
	public void AppStartShowsNoAdOnceAdsAreBought ()
	{
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		Time.timeScale = 0;
		Add<AdInitialization> ("ads");
		Engine.Frame (0.1f);
		Assert.Equal (1, Time.timeScale);
		// Nothing at all is printed once ADSUNLOCK is 1, not even a banner.
		Assert.Equal ("", printed.ToString ());
		// Neither Unity Ads nor AppLovin was asked to load, or the frame above would have made
		// them ready.
		Assert.False (Advertisement.IsReady () || AppLovin.IsPreloadedInterstitialVideo ());
	}

	[Fact]
	public void AdButtonsShowTheSlotsTheyName ()
	{
		AdInitialization ads = Add<AdInitialization> ("ads");
		string[] natives = { "[AdMob] native Native1 280x80 TOP_RIGHT", "[AdMob] native Native2 280x250 BOTTOM_LEFT", "[AdMob] native Native3 280x250 BOTTOM_RIGHT" };
		// Clearing the writer drops the lines printed in Awake, so only the buttons' lines are
		// compared.
		printed.GetStringBuilder ().Clear ();
		ads.func2 ();
		ads.func3 ();
		ads.func4 ();
		Assert.Equal (natives, Lines ());
		printed.GetStringBuilder ().Clear ();
		ads.func5 ();
		// func5 prints the same three natives that func2, func3 and func4 print one at a time.
		Assert.Equal (natives, Lines ());
		printed.GetStringBuilder ().Clear ();
		ads.func1 ();
		ads.func6 ();
		Assert.Equal (new[] { "[AdMob] banner defaultBanner 320x50 TOP_LEFT", "[AdMob] removed native Native1", "[AdMob] removed native Native2", "[AdMob] removed native Native3" }, Lines ());
	}

	[Fact]
	public void MenuMovesTheBannerAndAsksForAnInterstitialItCannotShowYet ()
	{
		GameObject menu = new GameObject ("menu");
		menu.AddComponent<mainmenuads> ();
		menu.AddComponent<MENULOADADS> ();
		// The interstitial is asked for and shown within the same frame, so AdLoad is not yet
		// ready; one more frame makes it ready.
		Engine.Frame (0.1f);
		Assert.Equal (new[] { "[AdMob] removed banner LEFT", "[AdMob] banner LEFT 320x50 TOP_RIGHT",
			"[AdMob] banner LEFT 300x250 MIDDLE_CENTER", "[AdMob] interstitial not ready" }, Lines ());
		Engine.Frame (0.1f);
		Assert.True (admob.Admob.Instance ().isInterstitialReady ());
	}

	[Fact]
	public void PlayAreaRemovesBannersAndLoadsEveryNetwork ()
	{
		Add<playareaads> ("ads");
		Engine.Frame (0.1f);
		Assert.Equal (new[] { "[AdMob] removed banner defaultBanner", "[AdMob] removed banner LEFT" }, Lines ());
		Engine.Frame (0.1f);
		Assert.True (Advertisement.IsReady () && AppLovin.IsPreloadedInterstitialVideo () && admob.Admob.Instance ().isInterstitialReady ());
		Heyzap.HZInterstitialAd.Show ();
		Assert.Contains ("[Heyzap] interstitial shown", Lines ());
	}

	[Fact]
	public void PausePausesWithOneFullScreenAdThenResumes ()
	{
		GameObject menu = new GameObject ("pausemenu");
		menu.SetActive (false);
		PauseScript pause = Add<PauseScript> ("pause");
		pause.pausemenu = menu;
		// Two frames are run: the first runs Start, and the second lets anything asked for there
		// become ready before the pause.
		Engine.Frame (0.1f);
		Engine.Frame (0.1f);
		pause.pause ();
		// Pausing sets the time scale and the volume to 0 and shows the menu; the second call
		// below undoes all three.
		Assert.Equal ((0f, 0f, true), (Time.timeScale, AudioListener.volume, menu.activeSelf));
		Assert.Contains ("[AdMob] banner LEFT 300x250 BOTTOM_LEFT", Lines ());
		Assert.Contains ("[Unity Ads] video shown", Lines ());
		Assert.DoesNotContain ("interstitial", printed.ToString ());
		pause.pause ();
		Assert.Equal ((1f, 1f, false), (Time.timeScale, AudioListener.volume, menu.activeSelf));
		Assert.Contains ("[AdMob] removed banner LEFT", Lines ());
	}

	[Fact]
	public void PauseFallsBackToAppLovinThenToHeyzap ()
	{
		// Both are preloaded before the frame, so they are ready at the first pause; Unity Ads is
		// never initialized here, so its video never becomes ready.
		AppLovin.PreloadInterstitial ();
		Heyzap.HZInterstitialAd.Fetch ();
		PauseScript pause = Add<PauseScript> ("pause");
		pause.pausemenu = new GameObject ("pausemenu");
		Engine.Frame (0.1f);
		// The three calls pause, resume and pause again: the first pause uses up AppLovin's one
		// ad, which leaves Heyzap for the second.
		pause.pause ();
		pause.pause ();
		pause.pause ();
		Assert.Contains ("[AppLovin] interstitial shown", Lines ());
		Assert.Contains ("[Heyzap] interstitial shown", Lines ());
		Assert.DoesNotContain ("[Unity Ads]", printed.ToString ());
	}

	[Fact]
	public void EndScreensShowABannerAndOneFullScreenAdUnityAdsThenAppLovinThenAdMob ()
	{
		EndScreen<gameoverads> ();
		EndScreen<missioncompleteads> ();
	}

	void EndScreen<T> () where T : Component, new()
	{
		// Each call starts from its own launch, since the constructor resets only once per test
		// and this method runs twice.
		Engine.Reset ();
		AppLovin.PreloadInterstitial ();
		admob.Admob.Instance ().loadInterstitial ();
		Engine.Frame (0.1f);
		string[] shown = { "[AppLovin] interstitial shown", "[AdMob] interstitial shown", "[Unity Ads] video shown" };
		// Round 0 has AppLovin and AdMob ready and shows AppLovin, which uses its ad up, so round
		// 1 shows AdMob; round 2 initializes Unity Ads a frame ahead, so its video is ready and is
		// chosen first.
		for (int i = 0; i < 3; i++) {
			if (i == 2) {
				Advertisement.Initialize ("game");
				Engine.Frame (0.1f);
			}
			printed.GetStringBuilder ().Clear ();
			Add<T> ("screen");
			// The frame runs the screen's Start; together with Awake's, its printed lines must be
			// exactly the banner and one ad.
			Engine.Frame (0.1f);
			Assert.Equal (new[] { "[AdMob] banner LEFT 300x250 BOTTOM_LEFT", shown [i] }, Lines ());
		}
	}
}
