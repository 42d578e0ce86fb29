// The start: it does the engine's part for the game's first scene, as Unity would.
using UnityEngine;
using com.zaltevio.GuessThePassword;

Debug.Log("== Boot");
new GameObject("KMDontDestroy").AddComponent<KMDontDestroy>();
new GameObject("KMDontDestroy").AddComponent<KMDontDestroy>();	// the scene loaded again: this one removes itself
new GameObject("AppPauseEvent").AddComponent<AppPauseEvent>();
new GameObject("KMButtonQuit").AddComponent<KMButtonQuit>();
new GameObject("SampleInfo").AddComponent<SampleInfo>();
// Engine.Frame sends Start to each behaviour made above before any Update.
Engine.Frame(0.5f);
Debug.Log("Ad manager: " + KMADManager.Instance.name + ", child of " + KMADManager.Instance.transform.parent.name);

Debug.Log("== A level ends: an ad after its wait");
KMADManager.Instance.InitAD();
KMADManager.Instance.ShowAD();
// Time goes from 0.5 s to 3 s, past the two seconds ShowAD waits before the interstitial shows.
for (int i = 0; i < 5; i++) {
	Engine.Frame(0.5f);
	Debug.Log("t = " + Time.time + " s");
}

Debug.Log("== The app is paused with 120 gold and 3 skill points, then resumed");
GM.gold = 120;
GM.skillPoints = 3;
Engine.Pause(true);
Debug.Log("Saved: gold " + PlayerPrefs.GetInt("gold") + ", skill points " + PlayerPrefs.GetInt("skillPoints"));
// Zeroed so that the values printed after resuming come from PlayerPrefs.
GM.gold = 0;
GM.skillPoints = 0;
Engine.Pause(false);
Debug.Log("Loaded: gold " + GM.gold + ", skill points " + GM.skillPoints);

Debug.Log("== The sample info screen; its link is clicked");
// The argument names the button clicked in this GUI pass.
Engine.Gui("http://itween.pixelplacement.com");

// Frames run with Escape held until Application.Quit sets Engine.hasQuit.
Debug.Log("== Escape");
while (!Engine.hasQuit) Engine.Frame(0.5f, KeyCode.Escape);
