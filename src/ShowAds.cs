using UnityEngine;

public class ShowAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdsManager manager = AdsManager.SharedObject ();
		
		manager.admobBannerID = "YOUR_ADMOB_BANNER_ID";
		manager.showBannerAtTop = false;
		
		// Admob Interstitial ID
		manager.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";

		// Chartboost
		manager.ChartboostAppID = "";
		manager.ChartboostAppSignature = "";
		
		// Leadbolt
		manager.LeadboltApiKey = "";
		
		// Heyzap
		manager.HeyzapPublisherID = "";
		
		// AdBuddiz
		manager.AdBuddizPublisherKey = "";
		
		// Initialize Ads Manager
		manager.Initialize ();
		
		// Disable Debug Logging
		manager.DisableLogger ();
		
		// Disable Admob Test Mode
		manager.DisableTestMode ();

		//Show Ad
		Invoke ("ShowBanner", 1.0f);
	}
	public void ShowBanner(){
		AdsManager.SharedObject().ShowBanner();
	}
}
