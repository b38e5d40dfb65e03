// Stand-ins for the two ad networks' plug-ins, AdMob (GoogleMobileAds.Api) and StartApp. There is no
// network: a requested ad is loaded at once, and showing a loaded ad counts it in shown.
namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest(); }
		}
	}

	public class InterstitialAd {
		public static int shown;
		bool loaded;

		public InterstitialAd (string adUnitId) { }

		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }
		public void Show () {
			if (loaded) { shown++; loaded = false; }
		}
	}
}

namespace StartApp {
	public static class StartAppWrapper {
		public static bool loaded;
		public static int shown;

		public static void init () { }
		public static void loadAd () { loaded = true; }
		public static void showAd () {
			if (loaded) { shown++; loaded = false; }
		}
	}
}
