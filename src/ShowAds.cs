using UnityEngine;
using StartApp;

public class ShowAds : MonoBehaviour {


	// Use this for initialization
	void Start () {

		// The static flag survives scene loads, so AdsScript's value decides this splash.
		if (!AdsScript.AdmobSplash) {
			StartAppWrapper.showSplash ();
		}

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void StartApp()
	{
		StartAppWrapper.showAd();
		StartAppWrapper.loadAd();

	}

}
