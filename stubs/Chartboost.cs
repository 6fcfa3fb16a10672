// Stand-in for the Chartboost ad service, which is not rebuilt: no network and no ads, only the cache of interstitials.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost {
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static bool hasInterstitial (CBLocation location) { return cached.Contains(location); }

		public static void cacheInterstitial (CBLocation location) { cached.Add(location); }

		// Shows a cached interstitial and uses it up; with none cached nothing is shown.
		public static void showInterstitial (CBLocation location) {
			if (cached.Remove(location)) Debug.Log("Chartboost: cached interstitial shown");
		}
	}
}
