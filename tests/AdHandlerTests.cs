using System;
using System.IO;
using System.Linq;
using System.Threading;
using Heyzap;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
public class AdHandlerTests {
	const string startAd="loadinterstitial YOUR_START_AD_UNIT_ID", ad360="create360ad YOUR_360_AD_UNIT_ID";
	public AdHandlerTests(){
		AdHandler.ins=null;
		GameObject.all.Clear();
		// With no objects left, this only resets the active scene index to 0.
		SceneManager.LoadScene(0);
		MopubAirpush.asked.Clear();
		HeyzapAds.started=false;
		HZVideoAd.shown=0;
	}
	/// <summary>
	/// Sets arid and init before sending Start, since what Start requests depends on them.
	/// </summary>
	static AdHandler start(string arid,bool init=false){
		var h=new GameObject("Ads").AddComponent<AdHandler>();
		h.arid=arid;
		h.init=init;
		h.gameObject.SendMessage("Start");
		return h;
	}
	static int asked(string s){
		return MopubAirpush.asked.Count(a=>a==s);
	}
	[Fact]
	public void StartSetsUpBothNetworksAndShowsTheVideo(){
		start("12345");
		Assert.Equal(1,asked("init 12345 Ads"));
		Assert.Equal(2,asked(startAd));
		Assert.Equal(1,HZVideoAd.shown);
	}
	[Fact]
	public void OneHandlerShowsTheVideoOnlyInSceneZero(){
		var h=start("1");
		SceneManager.LoadScene(1);
		Assert.Equal(1,HZVideoAd.shown);
		var copy=new GameObject("Copy").AddComponent<AdHandler>();
		SceneManager.LoadScene(0);
		Assert.Same(h,AdHandler.ins);
		Assert.True(copy.gameObject.destroyed);
		Assert.Equal(2,HZVideoAd.shown);
	}
	[Fact]
	public void StartSetsUpNoNetworkOnABadIdOrWhenInitIsSet(){
		Assert.Throws<FormatException>(()=>start("abc"));
		Assert.Empty(MopubAirpush.asked);
		AdHandler.ins=null;
		start("1",true);
		Assert.Equal(new[]{startAd},MopubAirpush.asked);
		Assert.False(HeyzapAds.started);
	}
	[Fact]
	public void CallbacksAskForThe360Ad(){
		var g=start("1").gameObject;
		g.SendMessage("onInterstitialDismissed","d");
		Assert.Equal(1,asked(ad360));
		g.SendMessage("onInterstitialFailed","f");
		g.SendMessage("onInterstitialClicked","c");
		Assert.Equal(1,asked(ad360));
		// Polls up to 200 times at 50 ms, about ten seconds, until the count reaches three, as the
		// later requests arrive off the test thread.
		for(int i=0;i<200&&asked(ad360)<3;i++)
			Thread.Sleep(50);
		Assert.Equal(3,asked(ad360));
		var log=new StringWriter();
		var o=Console.Out;
		// The stub Debug.Log writes to Console, so redirecting Console.Out captures the banner
		// log; the old writer is restored before asserting.
		Console.SetOut(log);
		g.SendMessage("onBannerLoaded","b");
		Console.SetOut(o);
		Assert.Contains("banner onBannerLoaded b",log.ToString());
	}
}
