using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MENULOADADS : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{

		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");	
		// A centered 300x250 banner is shown on menu start; the interstitial is requested and
		// shown in the same frame.
		admob.Admob.Instance().showBannerRelative(new admob.AdSize(300,250), admob.AdPosition.MIDDLE_CENTER, 0, "LEFT");

		  admob.Admob.Instance().loadInterstitial ();
		admob.Admob.Instance().showInterstitial ();

		 
	}


	
	// Update is called once per frame
	void Update ()
	{
	}
}
