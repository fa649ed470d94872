/*
 * Keeps the level select in step with the stored unlock progress. Locks and skip buttons are
 * indexed from 1, and entries up to the stored count are hidden. A rewarded AdMob video or a ready
 * Unity ad moves progress forward one level at a time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class Lockmanager : MonoBehaviour
{
	public GameObject[] locks;
	public GameObject[] skips;

	public bool add;

	public int U1;

	public GameObject novideo;
	// Use this for initialization
	void Start ()
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		admob.Admob.Instance ().loadRewardedVideo ("YOUR_ADMOB_REWARDED_ID");	
		admob.Admob.Instance ().rewardedVideoEventHandler += 	AdManager_rewardedVideoEventHandler;

		// With a stored status of 0 neither loop runs, so every lock stays visible.
		for (int i = 1; i <= PlayerPrefs.GetInt ("unlockstatus"); i++) 
		{

			locks [i].SetActive (false);

		}

		for (int i = 1; i <= PlayerPrefs.GetInt ("unlockstatus"); i++) 
		{

		 
		
			locks [i].SetActive (false);
			skips [i].SetActive (false);
			// The last level has no next skip.
			if (i + 1 < skips.Length) skips [i+1].SetActive (true);

		}


	}

	IEnumerator novedio ()
	{
		novideo.SetActive (true);
		yield return new WaitForSeconds (2f);
		novideo.SetActive (false);
	}

	// Update is called once per frame
	void Update ()
	{
	



	}



	void AdManager_rewardedVideoEventHandler (string eventName, string msg)
	{
		if (eventName == admob.AdmobEvent.onRewarded) {
			Debug.Log ("Rewarding player...");
			add = true;
			// Asks for exactly the next level, which passes the check in skip, but the unlock
			// still needs a Unity ad to be ready.
			skip (PlayerPrefs.GetInt ("unlockstatus") + 1);

		 
		}

		Debug.Log ("Event: " + eventName);
	}

	void OnDestroy ()
	{
		admob.Admob.Instance ().rewardedVideoEventHandler -= AdManager_rewardedVideoEventHandler;
	}

	public void mskip()
	{

		admob.Admob.Instance ().showRewardedVideo ();

	}
	public void skip (int U)
	{
		if (Advertisement.IsReady ()) 
		{
			Advertisement.Show ();
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
			// Only a step of one is accepted: with status 2, U of 3 unlocks, while U of 4 changes
			// nothing.
			if (PlayerPrefs.GetInt ("unlockstatus") +1 == U)
			{
					PlayerPrefs.SetInt ("unlockstatus", U);

					for (int i = 1; i <= PlayerPrefs.GetInt ("unlockstatus"); i++) {

						locks [i].SetActive (false);
						skips [i].SetActive (false);
						if (i + 1 < skips.Length) skips [i + 1].SetActive (true);

					}
			}
		}
		else
		{
			StartCoroutine (novedio ());

		}
	}
 

}
