public enum KMADType
{
    Chartboost,
	AdMobFullScreen,
	AdMobBanner,
	
}

public enum KMADBannerType
{
	AdMobBanner,
}
