// A plain stand-in for the Prime31 Chartboost and AdMob plugins, not the plugins: nothing goes
// on the network. It keeps what was cached, and prints the ads and banners that it shows.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public enum AdMobBanner { SmartBanner }
	public enum AdMobLocation { BottomCenter }

	public static class Chartboost
	{
		internal static readonly HashSet<string> cached = new HashSet<string>();

		public static void init(string appIdAndroid, string appSignatureAndroid, string appId, string appSignature, bool useAnyPromotionSystem) { }
		/// <summary>
		/// Caching takes effect at once in this stub, while the real Chartboost plugin only reports
		/// an ad as cached after it has downloaded.
		/// </summary>
		public static void cacheInterstitial(string location) => cached.Add("interstitial " + location);
		public static bool hasCachedInterstitial(string location) => cached.Contains("interstitial " + location);
		public static void showInterstitial(string location) => Show("interstitial " + location);
		public static void cacheMoreApps(string location) => cached.Add("more apps " + location);
		public static bool hasCachedMoreApps(string location) => cached.Contains("more apps " + location);
		public static void showMoreApps(string location) => Show("more apps " + location);
		public static void cacheRewardedVideo(string location) => cached.Add("rewarded video " + location);
		public static bool hasCachedRewardedVideo(string location) => cached.Contains("rewarded video " + location);
		public static void showRewardedVideo(string location) => Show("rewarded video " + location);

		static void Show(string ad)
		{
			cached.Remove(ad);
			Console.WriteLine("Chartboost shows " + ad);
		}
	}

	public static class AdMob
	{
		internal static bool interstitialReady;

		public static void setTestDevices(string[] testDeviceIds) { }
		/// <summary>
		/// This is ready at once in this stub, while the real AdMob plugin reports ready only once
		/// the ad has loaded.
		/// </summary>
		public static void requestInterstital(string interstitialIdAndroid, string interstitialId) => interstitialReady = true;
		public static bool isInterstitalReady() => interstitialReady;

		public static void displayInterstital()
		{
			interstitialReady = false;
			Console.WriteLine("AdMob shows interstitial");
		}

		public static void createBanner(string bannerId, string bannerIdAndroid, AdMobBanner bannerType, AdMobLocation location) =>
			Console.WriteLine("AdMob shows banner " + bannerType + " at " + location);
		public static void destroyBanner() => Console.WriteLine("AdMob hides banner");
	}
}
