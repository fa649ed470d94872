/*
 * Readies ads for the play area without showing any: clears AdMob banners, re-initializes AdMob
 * with an interstitial preload, and starts Unity Ads, AppLovin and Heyzap.
 */
using UnityEngine;
using admob;
using Heyzap;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class playareaads : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Admob.Instance().initAdmob ("YOUR_ADMOB_BANNER_ID", 
		                            "YOUR_ADMOB_INTERSTITIAL_ID");


		admob.Admob.Instance().loadInterstitial();
		Admob.Instance().removeBanner("defaultBanner");
		// Drops the banner the loading and main menu screens placed under the LEFT tag.
		Admob.Instance().removeBanner("LEFT");
		
		Admob.Instance().initAdmob ("YOUR_ADMOB_BANNER_ID", 
		                           "YOUR_ADMOB_INTERSTITIAL_ID");

		Admob.Instance().loadInterstitial();

        //unity ads

		Advertisement.Initialize("YOUR_UNITY_GAME_ID");	//UNITY ADS

//applovin

		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk ();
		// Preloading here lets the game over and mission complete screens find an AppLovin
		// interstitial ready.
		AppLovin.PreloadInterstitial ();

		//Heyzap
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
