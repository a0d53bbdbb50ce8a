// Stand-in for the ads plug-in, not an ad service: it keeps the settings it is given and writes the
// ad it would show to the console. Nothing shows before Initialize().
public class AdsManager {
	static readonly AdsManager shared = new AdsManager ();
	public string admobBannerID, admobIntertitialID, ChartboostAppID, ChartboostAppSignature, LeadboltApiKey, HeyzapPublisherID, AdBuddizPublisherKey;
	public bool showBannerAtTop;
	bool initialized, logger = true, testMode = true;

	public static AdsManager SharedObject () { return shared; }
	public void Initialize () { initialized = true; }
	public void DisableLogger () { logger = false; }
	public void DisableTestMode () { testMode = false; }
	public void ShowBanner () { Show ($"banner at {(showBannerAtTop ? "top" : "bottom")}, id {admobBannerID}"); }
	public void ShowAdmobInterstitial () { Show ($"interstitial, id {admobIntertitialID}"); }

	void Show (string ad) {
		if (initialized)
			Console.WriteLine ($"Ad: {ad}{(testMode ? " (test ad)" : "")}");
		else if (logger)
			Console.WriteLine ($"Ads: not initialized, no {ad}");
	}
}
