// The example: plays Unity's part for AdHandler through the stand-ins in stubs/.
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
// Runs AdHandler without Unity: starts it with the first argument or 12345 as arid, loads scene 1,
// adds a second handler, returns to scene 0, then sends each plug-in callback.
var ads=new GameObject("AdHandler").AddComponent<AdHandler>();
ads.arid=args.Length>0?args[0]:"12345";
ads.gameObject.SendMessage("Start");
SceneManager.LoadScene(1);
new GameObject("AdHandler").AddComponent<AdHandler>();
SceneManager.LoadScene(0);
foreach(var m in new[]{"onInterstitialDismissed","onInterstitialFailed","onInterstitialClicked","onBannerFailed","onBannerCollapsed","onBannerLoaded"})
	ads.gameObject.SendMessage(m,"from the plug-in");
// Keeps the process alive until three 360 ad requests have been recorded.
while(MopubAirpush.asked.Count(a=>a.StartsWith("create360ad"))<3)
	Thread.Sleep(50);
