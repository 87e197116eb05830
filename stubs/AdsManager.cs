// Stand-in for the ad service: it shows no ad and logs each call, so a run shows which ad the game
// asked for.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager ();

	public void ShownativeaddsmallBottomCentre ()
	{
		Debug.Log ("AdsManager: ShownativeaddsmallBottomCentre");
	}

	public void HideBanner ()
	{
		Debug.Log ("AdsManager: HideBanner");
	}

	public void ShowInterstitial ()
	{
		Debug.Log ("AdsManager: ShowInterstitial");
	}

	public void DestroyNativeSmallBottomCentre ()
	{
		Debug.Log ("AdsManager: DestroyNativeSmallBottomCentre");
	}

	public void ShowHeyzappadd ()
	{
		Debug.Log ("AdsManager: ShowHeyzappadd");
	}
}
