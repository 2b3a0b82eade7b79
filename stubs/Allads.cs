// Stand-in for the game's ad manager, which drives AppLovin, Chartboost, Unity Ads and AdMob:
// it shows no ad and prints which one was asked for.
using System;

namespace UnityEngine.Advertisements {

	public class Allads : MonoBehaviour {

		public void ApplovinAd () {
			Console.WriteLine ("ad asked for: AppLovin");
		}
		public void ChartBoostInt () {
			Console.WriteLine ("ad asked for: Chartboost");
		}
		public void unityWithApplovin () {
			Console.WriteLine ("ad asked for: Unity/AppLovin");
		}
		public void unityWithAdmob () {
			Console.WriteLine ("ad asked for: Unity/AdMob");
		}
	}
}
