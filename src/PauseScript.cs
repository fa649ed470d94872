/*
 * Toggles the game between paused and running and shows ads on pause. Start sets up the AdMob,
 * Unity Ads, AppLovin and Heyzap SDKs and preloads their interstitials so that a pause can show
 * one right away.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.Advertisements;

public class PauseScript : MonoBehaviour
{
	public GameObject audiosrc;
	public  GameObject pausemenu;
	 
	public GameObject PAUSEBUTTON;
	 
	 
	GameObject map1;
public bool paused;
	// Use this for initialization




	IEnumerator pausebutref () 
	{
		
		yield return new WaitForSeconds (1f);
	 
		Debug.Log ("map referecne");
	 
	}
	void Start ()
	{
		 StartCoroutine (pausebutref ());
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");	
		admob.Admob.Instance().loadInterstitial ();

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");


AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();

	 

		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZInterstitialAd.Fetch ();
		 




	 
		paused=false; 
	}
	
	// Update is called once per frame
	void Update ()
	{

		Debug.Log ("map referecne");

	}









	
	public void pause ()
	{
		// Each call flips the state, so the same button both pauses and resumes.
		paused=! paused;

		if (paused) {

			// A time scale of 0 halts scaled time, so physics and scaled waits stop until resume
			// sets it back to 1.
			Time.timeScale=0;
			AudioListener.volume = 0f;
			pausemenu.SetActive (true);
			Debug.Log("i am called");
			admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");




			admob.Admob.Instance().showBannerRelative(new admob.AdSize(300,250), admob.AdPosition.BOTTOM_LEFT, 0, "LEFT");

		

			// One interstitial per pause: Unity Ads first, then a preloaded AppLovin video,
			// otherwise Heyzap.
			if(Advertisement.IsReady())
			{
				
				
				Advertisement.Show();
			}

			else if(AppLovin.IsPreloadedInterstitialVideo())
			{


				AppLovin.ShowInterstitial();

			}


			else 
			{
				Heyzap.HZInterstitialAd.Show ();
			}
		} 

		else if (!paused) {
			
			AudioListener.volume = 1f;
				 
					admob.Admob.Instance().removeBanner("right");
				 
				 
					admob.Admob.Instance().removeBanner("LEFT");
				 




			Time.timeScale=1;

			pausemenu.SetActive (false);
		}

		}


}
