/*
 * Caches a Chartboost interstitial for the default location if none is ready, and sets
 * NewAddMob.showinterstitial only on the first Start in each run.
 */
using ChartboostSDK;
using UnityEngine;

public class InterstitialAddatmainmenu : MonoBehaviour {
    /// <summary>
    /// Static, so the flag persists across scene loads.
    /// </summary>
    public static bool firstload = true;
	void Start () {
        if (!Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.cacheInterstitial(CBLocation.Default);
        }
        if (firstload) {
            NewAddMob.showinterstitial = true;
            firstload = false;
        }
      
       
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
