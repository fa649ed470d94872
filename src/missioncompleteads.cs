using UnityEngine;
using admob;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;


public class missioncompleteads : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		
		// Named "LEFT" so later screens can remove it.
		admob.Admob.Instance().showBannerRelative(new admob.AdSize (300, 250), admob.AdPosition.BOTTOM_LEFT, 0, "LEFT");
		
		//unity ads full video
		if(Advertisement.IsReady()){
			// Only one full-screen ad is shown: Unity Ads, else a preloaded AppLovin video, else
			// AdMob.
			Advertisement.Show();
		}
		//applovin
		else if(AppLovin.IsPreloadedInterstitialVideo() == true)
		{
			AppLovin.ShowInterstitial();
		}
		
		else {
			Admob.Instance().loadInterstitial();
			admob.Admob.Instance().showInterstitial ();
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
