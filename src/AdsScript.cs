/*
 * Sets up the AdMob, Unity Ads, Heyzap and StartApp ad networks when the scene starts, then loads
 * scene 1 and shows a StartApp splash six seconds later. The public methods each show one
 * network's ad, and the StartApp and AppLovin ones preload the next ad afterwards.
 */
using UnityEngine;
using admob;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using StartApp;
using Heyzap;

public class AdsScript : MonoBehaviour {
	public static bool AdmobSplash=false;
	// Use this for initialization
	void Start () {

			 // Invoke runs on scaled time, so a time scale of 0 would stop the six-second delay
			 // from ever ending.
			 Time.timeScale = 1;

			Invoke ("AdmobInter", 6f);

			// ShowAds.Start checks this flag and shows the StartApp splash only while it is false.
			AdmobSplash = false;

		admob.Admob.Instance().initAdmob("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX","ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY");
		Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_LEFT, 0,"defaultBanner");
		Debug.Log ("adsScript mai");
		Admob.Instance().removeBanner("defaultBanner");
		Admob.Instance().loadInterstitial();

			Advertisement.Initialize("UNITY_ADS_GAME_ID");

			HeyzapAds.Start("HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

			HZInterstitialAd.Fetch();

		StartAppWrapper.init();
			StartAppWrapper.loadAd();

		// Reuses the "defaultBanner" name that was freed by the removeBanner call above.
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
		
			if(Admob.Instance().isInterstitialReady()) {
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
			}

		

		}


	

	// Update is called once per frame
	void Update () {

	}

		public void AdmobInter()
	{
		SceneManager.LoadScene (1);

		StartAppWrapper.showSplash ();


	}

	public void Unity()
	{
		Advertisement.Show ();
	}

	public void Heyzap()
	{
		HZInterstitialAd.Show ();
	}

	public void StartApp()
	{
		// Loading again right after showing keeps an ad ready for the next call.
		StartAppWrapper.showAd ();
		StartAppWrapper.loadAd ();
	
	}

	public void Applovin()
	{
		AppLovin.ShowInterstitial ();
		AppLovin.PreloadInterstitial ();
	}
}
