/*
 * Wraps Unity Ads behind a static instance: Awake stores the latest AdManager, and each Show
 * method requests one fixed placement.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {

	public static AdManager instance;

	public string gameId;

	void Awake () {

		instance = this;
	}

	public void InitialAds ()
	{
		Advertisement.Initialize (gameId);
	}

	public void ShowChartBoost ()
	{
		Advertisement.Show ("chartboost");
	}

	public void ShowInterstitial ()
	{
		Advertisement.Show ("interstitial");
	}

	public void ShowUnityAd ()
	{
		Advertisement.Show ("video");
	}
}
