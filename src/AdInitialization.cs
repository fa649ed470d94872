/*
 * Starts several ad networks when this object wakes, unless the ADSUNLOCK player pref is set, then
 * at once shows an interstitial or a StartApp splash. The public methods place AdMob native
 * banners under the tags "Native1" to "Native3", and func6 removes them by those same tags.
 */
using UnityEngine;
using admob;
using Heyzap;
using StartApp;
using UnityEngine.Advertisements;

public class AdInitialization : MonoBehaviour
{
	private void Awake()
	{
		// Resets game time to normal speed, undoing any paused value such as 0 left set before
		// this object woke.
		Time.timeScale = 1;
        // GetInt returns 0 for a missing key, so ad setup runs for a new player; any nonzero value
        // skips all of it.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            admob.Admob.Instance().setTesting(true);
            admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID",
               "YOUR_ADMOB_INTERSTITIAL_ID");
            // Starts loading the interstitial that ShowInterstitial checks at the end of Awake.
            admob.Admob.Instance().loadInterstitial();

            //banner 300x250 top left
            admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.TOP_LEFT, 0, "defaultBanner");

            admob.Admob.Instance().showNativeBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_ID", "Native1");

            admob.Admob.Instance().initAdmob("YOUR_ADMOB_NATIVE_ID", "YOUR_ADMOB_NATIVE_ID");

            admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

            HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
            HZInterstitialAd.Fetch();
            StartAppWrapper.init();
            StartAppWrapper.loadAd();

            AppLovin.SetSdkKey(
        "YOUR_APPLOVIN_SDK_KEY");
            AppLovin.InitializeSdk();
            AppLovin.PreloadInterstitial();
            // Runs in the same Awake that began loading, so an interstitial still loading leads to
            // the StartApp splash instead.
            ShowInterstitial();
        }


	}

    void ShowNextLevel()
    {
    }

    void ShowInterstitial()
    {
		if (admob.Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial();
		}	
		else
		{
			StartAppWrapper.showSplash();
		}
       
	}

    public void func1()
    {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
    }

    public void func2()
    {
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE1_ID", "Native1");
    }

    public void func3()
    {
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE2_ID", "Native2");
    }

    public void func4()
    {
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE3_ID", "Native3");
    }

    public void func5()
    {
        // Uses the same sizes, positions and tags as func2, func3 and func4, so it shows all three
        // native banners in one call.
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE1_ID", "Native1");
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE2_ID", "Native2");
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE3_ID", "Native3");
    }

    public void func6()
    {
        // The tags here must match those used when showing, or that banner stays on screen.
        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
    }


}
