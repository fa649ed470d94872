/*
 * Loading screen: restores audio and time, starts Unity Ads and AdMob, shows a centered 300x250
 * banner and preloads an interstitial, then after five seconds enables sound and loads the menu
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;
using admob;
using Heyzap;




public class loadingads : MonoBehaviour {
	// Use this for initialization
	public GameObject sound;
	void Start () {


		AudioListener.volume = 1f;
		// WaitForSeconds in gotogame runs on scaled time, so a zero scale would stall it.
		Time.timeScale = 1.0f;


		Advertisement.Initialize("YOUR_UNITY_GAME_ID");
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", 
		                           "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().showBannerRelative(new admob.AdSize (300, 250), admob.AdPosition.MIDDLE_CENTER, 0, "LEFT");

        Admob.Instance().loadInterstitial();

		// Time.time counts seconds since launch, so the interstitial shows only from four seconds
		// on.
		if(Time.time < 4.0f) {}
		else {
			admob.Admob.Instance().showInterstitial ();
		    Admob.Instance().loadInterstitial();
		}
		    StartCoroutine(gotogame());
	    }
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator gotogame(){

		yield return new WaitForSeconds(5);

		sound.SetActive(true);
		admob.Admob.Instance().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		
		admob.Admob.Instance().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 1,  "LEFT");
		Application.LoadLevel("manumenu");
	}

}
