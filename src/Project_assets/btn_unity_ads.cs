/*
 * Button that shows a Unity Ads rewarded video. A click also clears
 * unity_ads_chk.earn_coin_get_chk, which shows the 500-coin button again whatever the ad result.
 * Only a finished rewarded video calls function_box_open on the unity_ads_chk of the
 * "unity_ad_btn" object.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class btn_unity_ads : MonoBehaviour {
	
	private bool				mouse_in_chk;
	private unity_ads_chk		unity_ad_btn__unity_ads_chk;

	void Start () {
		unity_ad_btn__unity_ads_chk	= GameObject.Find("unity_ad_btn").GetComponent<unity_ads_chk>();
	}
	
	void OnMouseUp () {
		transform.localScale = new Vector3(0.425f,0.425f,0.5f);
		if ( mouse_in_chk ) {
			ShowRewardedAd ();
			// Cleared right after the show request, before any ad result arrives.
			unity_ads_chk.earn_coin_get_chk = false;
		}
	}
	
	void OnMouseEnter () {
		mouse_in_chk = true;
	}
	
	void OnMouseExit () {
		mouse_in_chk = false;
	}
	
	void OnMouseDown () {
		transform.localScale = new Vector3(0.38f,0.38f,0.38f);
	}
	
	public void ShowRewardedAd () {
		if (Advertisement.IsReady("rewardedVideo")) {
			var options		= new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
			
		}
		else {
			// Fallback shows the default placement with no result callback, so HandleShowResult
			// never runs and function_box_open is not called.
			Advertisement.Show();
		}
	}
	
	void HandleShowResult (ShowResult result) {
		switch (result) {
			case ShowResult.Finished:
				Debug.Log("The ad was successfully shown.");
				unity_ad_btn__unity_ads_chk.function_box_open();
				break;
			case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError("The ad failed to be shown.");
				break;
		}
	}
}
