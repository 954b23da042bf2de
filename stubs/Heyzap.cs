// Stand-in for the Heyzap SDK: no ad network here; a fetch after Start readies a blank video ad.
namespace Heyzap {
	public static class HeyzapAds {
		public static bool started;
		public static void Start(string id,int flags){
			started=true;
		}
	}
	public static class HZVideoAd {
		public delegate void AdDisplayListener(string state,string tag);
		static AdDisplayListener listener=delegate{};
		static bool ready;
		public static int shown;
		public static void SetDisplayListener(AdDisplayListener l){
			listener=l;
		}
		public static void Fetch(){
			ready=HeyzapAds.started;
			listener(ready?"available":"fetch_failed","");
		}
		public static bool IsAvailable(){
			return ready;
		}
		public static void Show(){
			listener(ready?"show":"failed","");
			if(ready)
				shown++;
			ready=false;
		}
	}
	public static class HZInterstitialAd {
		public delegate void AdDisplayListener(string state,string tag);
		public static void SetDisplayListener(AdDisplayListener l){
		}
	}
}
