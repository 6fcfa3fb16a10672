/*
 * Other code sets the static flag; the next Update of an active instance shows one Chartboost
 * interstitial and then clears the flag.
 */
using ChartboostSDK;
using UnityEngine;

public class NewAddMob : MonoBehaviour {

	public static bool showinterstitial;

	void Update () {
		if (showinterstitial)
		{
			Chartboost.showInterstitial(CBLocation.Default);
			showinterstitial = false;
		}
	}
}
