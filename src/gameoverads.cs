using UnityEngine;
using admob;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;


public class gameoverads : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
	
	    // Named "LEFT" so later screens can remove it.
	    admob.Admob.Instance().showBannerRelative(new admob.AdSize (300, 250), admob.AdPosition.BOTTOM_LEFT, 0, "LEFT");

//unity ads full video
	if(Advertisement.IsReady()){
			// Networks are tried in order: Unity Ads, then a preloaded AppLovin video, then AdMob.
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
