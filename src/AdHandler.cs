/*
 * Keeps one persistent ad object across scenes. On first start it initializes the MopubAirpush and
 * Heyzap SDKs and registers Heyzap display listeners. Whenever the scene with build index 0 is
 * active, it fetches and shows a Heyzap video and loads the start interstitial. The public on...
 * handlers log events, and interstitial dismissal, failure or click leads to creating a 360 ad.
 * Awake sets the static ins before Start and OnLevelWasLoaded use it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using Heyzap;
public class AdHandler : MonoBehaviour {
	public string arid;
	public bool init;
	public string exitad= "YOUR_EXIT_AD_UNIT_ID";
	public string startad= "YOUR_START_AD_UNIT_ID";
	public string ad360= "YOUR_360_AD_UNIT_ID";
	/// <summary>
	/// Holds the instance that survived Awake; later copies compare against it and remove
	/// themselves.
	/// </summary>
	public static AdHandler ins=null;
	[System.NonSerialized]
	static bool videoFailed;
	static bool firstfetch;
	int sira;
	void Awake(){
		// A copy brought in by reloading a scene destroys itself, so only the first instance keeps
		// listeners and SDK state.
		if(ins!=null && ins!=this){
			Destroy(gameObject);
			return;}
		else{
			ins=this;
			DontDestroyOnLoad(this);
		}
	}

	// Use this for initialization
	void Start () {
		// SDK setup runs only while init is false; int.Parse throws if arid is not a plain
		// integer.
		if(!init){
			MopubAirpush.init(int.Parse(arid),gameObject.name);
			init=true;
			HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", 0);
			MopubAirpush.loadinterstitial (startad);
			HZVideoAd.AdDisplayListener videoAdListener = delegate (string adState, string adTag) {
				if (adState.Equals ("show")) {
				}
				if (adState.Equals ("hide")) {
				}
				if (adState.Equals ("click")) {
				}
				// Both "failed" and "fetch_failed" set the shared static videoFailed flag.
				if (adState.Equals ("failed")) {
					videoFailed = true;
				}
				if (adState.Equals ("available")) {
				}
				if (adState.Equals ("fetch_failed")) {
					videoFailed = true;
				}
				if (adState.Equals ("audio_starting")) {
				}
			};
			HZInterstitialAd.AdDisplayListener listener = delegate (string state, string tag) {
				if (state.Equals ("show")) {
				}
				if (state.Equals ("hide")) {
				}
				if (state.Equals ("click")) {
				}
				if (state.Equals ("failed")) {
				}
				if (state.Equals ("available")) {
				}
				if (state.Equals ("fetch_failed")) {
				}
				if (state.Equals ("audio_starting")) {
				}
				if (state.Equals ("audio_finished")) {
				}
			};
			HZVideoAd.SetDisplayListener (videoAdListener);
			HZInterstitialAd.SetDisplayListener (listener);
		}
		adad ();
	}
	void OnLevelWasLoaded(int level){
		// Destroy is deferred, so a copy marked in Awake can still get this message and must
		// return here.
		if(ins!=null && ins!=this)
			return;
		adad ();
	}
	public void adad(){
		if(SceneManager.GetActiveScene().buildIndex==0){
			Debug.Log ("test check 1 " + HZVideoAd.IsAvailable ()); 
			HZVideoAd.Fetch ();
			Debug.Log ("test check 2 " + HZVideoAd.IsAvailable ()); 
			// Show is called directly after Fetch; the logs before and after report IsAvailable.
			HZVideoAd.Show ();
			MopubAirpush.loadinterstitial (startad);
			Debug.Log ("test check 3 " + HZVideoAd.IsAvailable ()); 
		}
	}
	void listen(string state,string tag){
	}
	[System.Reflection.Obfuscation (Exclude = true)]
	public void onInterstitialDismissed(string d) {
		Debug.LogError("Interstitial onInterstitialDismissed " + d);
		MopubAirpush.create360ad(ad360);
	}
	[System.Reflection.Obfuscation (Exclude = true)]
	public void onInterstitialFailed(string d) {
		Debug.LogError("Interstitial onInterstitialFailed " + d);
		StartCoroutine(bekleac());
	}
	[System.Reflection.Obfuscation (Exclude = true)]
	public  void onInterstitialClicked(string d) {
		Debug.LogError("Interstitial onInterstitialClicked " + d);
		StartCoroutine(bekleac());	}
	[System.Reflection.Obfuscation (Exclude = true)]
	IEnumerator bekleac(){
		// WaitForSeconds uses scaled time, so with a zero timeScale the 360 ad is never created.
		yield return new WaitForSeconds(2);
		MopubAirpush.create360ad(ad360);
	}
	///BANNER
	public void onBannerFailed(string d) {
		// Banner events are only logged, at error level.
		Debug.LogError("banner onBannerFailed " + d);
	}
	public void onBannerCollapsed(string d) {
		Debug.LogError("banner onBannerCollapsed " + d);
	}
	public void onBannerLoaded(string d) {
		Debug.LogError("banner onBannerLoaded " + d);
	}
}
