using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;
using Heyzap;

public class mainmenuads : MonoBehaviour {
	// Use this for initialization

	void Start () {
		// Clears the banner an earlier screen left under "LEFT" before that name is reused.
		Admob.Instance().removeBanner("LEFT");
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", 
		                           "YOUR_ADMOB_INTERSTITIAL_ID");
		
		admob.Admob.Instance().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 1,  "LEFT");

		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
