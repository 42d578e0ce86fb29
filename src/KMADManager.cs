/*
 * Runs interstitial and banner ads for the free mobile build, cycling through ad networks in a
 * fixed order. Start polls GetRemoteAdRate on a timer and calls Init, which sets up the Chartboost
 * and AdMob SDKs and caches more-apps and rewarded video. InitAD rolls the full-screen rate and
 * pre-caches the current ad type. ShowAD later waits, then shows that ad or falls back to a
 * banner, and moves curADType to the next entry. Shown banners are tracked in showedADBanners and
 * hasDisplayedADBanner, and Update hides them after TIME_FOR_AD_BANNER seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Prime31;

public enum KMADType{
	AdMobBanner, AdMobFullScreen, Chartboost, iAdBanner, iAdRichMedia
}

public enum KMADBannerType{
	AdMobBanner, None, iAdBanner 
}


public class KMADManager : MonoBehaviour {

	private static KMADManager instance;

	public bool canShowAD = true;
	public int adFullScreenRate = 100;
	public int adBannerRate = 50;
	
	public KMADType curADType = KMADType.AdMobFullScreen;
	
	/// <summary>
	/// ChangeNextADType walks these nine entries in order and wraps from index 8 back to 0.
	/// </summary>
	public static KMADType[] adSequence = new KMADType[]{
				KMADType.AdMobBanner, KMADType.AdMobFullScreen, KMADType.Chartboost,
				KMADType.AdMobBanner, KMADType.AdMobFullScreen, KMADType.Chartboost,
				KMADType.AdMobFullScreen, KMADType.Chartboost,
				KMADType.AdMobBanner
	};

	public KMADBannerType curADBannerType;
	public static KMADBannerType[] bannerSequence = new KMADBannerType[] {
		KMADBannerType.AdMobBanner, KMADBannerType.AdMobBanner, KMADBannerType.AdMobBanner
	};

	/// <summary>
	/// The first ChangeNextADType call moves to index 1, which is AdMobFullScreen, the same value
	/// curADType starts with.
	/// </summary>
	public int curADIndex = 0;
	public int curADBannerIndex = 0;
	public bool isCurADLoaded = false;

	public bool hasDisplayedADBanner = false;

	public float adBannerTimeCount = 0f;
	public float TIME_FOR_AD_BANNER = 45f; // 45s
	
	public bool hasCachedMoreApps = false;
	public bool hasCachedVideos = false;
	

	private bool isInit = false;
	protected bool isGetParam = false;
	public string[] iAD_LANGUAGES = new string[] {"English", "French", "German", "Italian", "Spanish", "Japanese"};

	/// <summary>
	/// Looks up the scene object lazily with FindObjectOfType; if none exists it logs an error and
	/// returns null.
	/// </summary>
	public static KMADManager Instance {
		get {
			if (instance == null) {
				instance = (KMADManager)FindObjectOfType(typeof(KMADManager));
			}
			if (!instance) {
				Debug.LogError("KMADManager could not find himself!");
			}
			return instance;
		}
	}	
	
	public bool isPad;
	public List<KMADBannerType> showedADBanners = new List<KMADBannerType>();
	
	private float lastShowVideoTime = 0f;
	
	//--for get remote ad setting
	protected float requestRate = 5f;
	protected int requestCount = 10;
	
	
	public void Init(){
		if (isInit) return;
		
		Debug.Log ("============================== KMAdManger Awake =============================");
		if (GlobalVar.isMobile) {
			Chartboost.init( GlobalVar.CHARTBOOST_APP_ID_Android, GlobalVar.CHARTBOOST_APP_SIGN_Android,
									GlobalVar.CHARTBOOST_APP_ID, GlobalVar.CHARTBOOST_APP_SIGN,									 								
									true // useAnyPromotionSystem
								  );							  								
			Debug.Log ("============================== Init Chartboost and AdMob =============================");
					
			AdMob.setTestDevices(new string[]{ GlobalVar.ADMOB_TEST_DEVICE_ID});							
						
			Chartboost.cacheMoreApps("None");
			Chartboost.cacheRewardedVideo("None");
		}		
		isInit = true;
	}
	

	// Use this for initialization
	void Start () {
		// Counts as a pad when either screen dimension is at least 1024 pixels; this is set even
		// in the paid version.
		isPad = Screen.width >=1024 || Screen.height >= 1024;
		// In the paid version there is no rate polling and no SDK init.
		if (!GlobalVar.isFreeVersion) return;
		// The first call runs at once, then again every requestRate (5) seconds.
		InvokeRepeating("GetRemoteAdRate", 0, requestRate);
								
 		if (GlobalVar.isMobile){
			Init();
		}		
	}
	
	void GetRemoteAdRate(){
		// With requestCount 10, ten calls decrement it; the eleventh, about 50 seconds in, sets
		// isGetParam and cancels polling, but that call still assigns the rates below.
		if (requestCount <= 0) {
			isGetParam = true;
			CancelInvoke("GetRemoteAdRate");
		}else{
			requestCount--;
		}
		
	    //--For remove AD		
		string fullScreenRate = "100";
		string bannerRate = "100";
		
		// Both rates become 100, and canShowByRate then always passes, since Random.Range(0, 100)
		// never exceeds 99.
		adFullScreenRate = int.Parse(fullScreenRate);
		adBannerRate = int.Parse(bannerRate);
	}
	
	public void RemoveAD(){
		PlayerPrefs.SetInt("isRemoveAd", 1);
	}
	
	public void InitAD(){
		if (!GlobalVar.isFreeVersion) return;
		if (!GlobalVar.isMobile) return;
		
		// The flag persists through PlayerPrefs once RemoveAD has been called.
		if (PlayerPrefs.GetInt("isRemoveAd", 0) == 1) return;
		
		// The rate is rolled again on every call, so one failed roll skips caching only this time.
		canShowAD = canShowByRate(adFullScreenRate);
		
		if (!canShowAD) return;
		
		switch (curADType) { 
		    case KMADType.Chartboost:
				Chartboost.cacheInterstitial("default");
				Debug.Log ("------------------- ChartBoostBinding.init and cache");
				break;
			case KMADType.AdMobFullScreen:
				AdMob.requestInterstital(GlobalVar.ADMOB_FULLSCREEN_ID_Android, GlobalVar.ADMOB_FULLSCREEN_ID);
				Debug.Log ("------------------- AdMob Interstitial. Init and cache");
				break;
			case KMADType.AdMobBanner:
				{
						Debug.Log ("------------------- AdMob Banner. Do nothing to ready.");
				}
				break;			
		}
	}
	
	public void SwitchToBanner(){
		curADType = KMADType.AdMobBanner;
	}
	
	public void ChangeNextADType(){
		curADIndex++;		
		if (curADIndex >= adSequence.Length) curADIndex = 0;
		curADType = adSequence[curADIndex];
	}
	
	public void ChangeNextBannerType(){
		curADBannerIndex++;		
		if (curADBannerIndex >= bannerSequence.Length) curADBannerIndex = 0;
		curADBannerType = bannerSequence[curADBannerIndex];		
	}

	
	public void ShowAD(){		 
		if (curADType == KMADType.AdMobBanner){
			StartCoroutine(ShowADByTime(0));
		}else{
			// Full-screen types get a 2 second delay; banners show at once.
			StartCoroutine(ShowADByTime(2));				
		}			
	}
	
	public IEnumerator ShowADByTime(float waitTime){
		yield return new WaitForSeconds(waitTime);		
		
		Debug.Log ("--------- Showing AD: " + curADType.ToString());		
		//--Full screen ad
		switch (curADType) {
		    case KMADType.Chartboost:								
				if (Chartboost.hasCachedInterstitial("default")){
					Debug.Log ("------ ChartBoostBinding.showInterstitial");					
					// Open banners are destroyed before the interstitial covers the screen.
					HideAllADBanners();
					Chartboost.showInterstitial("default");
				}else{
					Debug.Log ("xxxxxx ChartBoostBinding. Not HasPreloadedInterstitial");
					ShowADBanner();
				}
				break;
			case KMADType.AdMobFullScreen:				
				{
					if (AdMob.isInterstitalReady()){
						HideAllADBanners();
						AdMob.displayInterstital();
						Debug.Log ("------ Admob.showInterstitialAd");
					}else{						
						ShowADBanner();
						Debug.Log ("xxxxx Fail to Load Admob.showInterstitialAd");
					}					
				}
				break;
			case KMADType.AdMobBanner:
				{									
					curADBannerType = KMADBannerType.AdMobBanner;
					ShowADBanner();
					Debug.Log ("Show AD Banner directly.");
				}break;
		}		
		
		// The type advances whether the ad was shown or a banner fallback was used.
		ChangeNextADType();		
	}
	
	void ShowADBanner(){
		// The random roll runs before the version and remove-ad checks; at the default
		// adBannerRate of 50, about half of calls stop here.
		if (!canShowByRate(adBannerRate)) return;
		
		if (!GlobalVar.isFreeVersion) return;
		if (PlayerPrefs.GetInt("isRemoveAd") == 1) return;
		
		// Only one banner at a time; HideAllADBanners clears this flag.
		if (hasDisplayedADBanner) return;
		
		
		switch(curADBannerType){
		    case KMADBannerType.AdMobBanner:
				{										
					AdMob.createBanner(GlobalVar.ADMOB_BANNER_ID, GlobalVar.ADMOB_BANNER_ID_Android,
									    AdMobBanner.SmartBanner, 
					                   AdMobLocation.BottomCenter);
					Debug.Log ("------ Admob.CreateSmartbanner");
				}												
				break;
		}		
		
		// The type is recorded even when the switch created nothing, as for None or iAdBanner.
		showedADBanners.Add(curADBannerType);
		hasDisplayedADBanner = true;
		
		ChangeNextBannerType();
	}
	
	public void TestShowAD(){
		ShowAD();				
		InitAD();
	}
	
	
	public void HideAllADBanners(){
		Debug.Log("------------------ Hide all banners");
		// Each recorded banner is destroyed, then the list and flag are reset so ShowADBanner can
		// run again.
		foreach(KMADBannerType adBannerType in showedADBanners){
			HideADBanner(adBannerType);
		}
		showedADBanners.Clear();
	    hasDisplayedADBanner = false;
	}
	
	public void HideADBanner(KMADBannerType bannerType){		
		switch(bannerType){
		    case KMADBannerType.AdMobBanner:
				{
					AdMob.destroyBanner();
					Debug.Log ("------Hide Admob.Hide Banner");
				}break;
		}				
	}

	
	void Update(){		
		
		// The timer only counts while a banner is shown. Hiding through an interstitial does not
		// reset adBannerTimeCount, so the next banner starts from the leftover time.
		if (hasDisplayedADBanner){	
			adBannerTimeCount += Time.deltaTime;
			if (adBannerTimeCount >= TIME_FOR_AD_BANNER){				
				HideAllADBanners();				
				adBannerTimeCount = 0;
				hasDisplayedADBanner = false;
			}
		}
	}
	
	
	/// <summary>
	/// Random.Range with ints excludes the upper bound, giving 0 to 99. A rate of 0 never shows, 50
	/// shows about half the time, and 100 or more always shows.
	/// </summary>
	private bool canShowByRate(int adRate){		  
		int randInt = Random.Range(0, 100);		
		return randInt < adRate;
	}
	
	
	/// <summary>
	/// Opens the more-games URL in the browser when Chartboost has nothing cached.
	/// </summary>
	public void ShowMoreApps(){
		if (Chartboost.hasCachedMoreApps("None")){			
			Chartboost.showMoreApps("None");
		}else{
			Application.OpenURL(GlobalVar.more108kmGamesUrl);
		}
	}

	public void ShowReviewPage(){
		Application.OpenURL(GlobalVar.reviewUrl);
	}
	
	/// <summary>
	/// Returns true only when a cached video was shown, and requests another right away for the
	/// next call.
	/// </summary>
	public bool ShowRewardVideo(){
		if (Chartboost.hasCachedRewardedVideo("None")){
			lastShowVideoTime = Time.time;
			Chartboost.showRewardedVideo("None");								
			Chartboost.cacheRewardedVideo("None");			
			return true;
		}else{
			return false;
		}
	}
}
