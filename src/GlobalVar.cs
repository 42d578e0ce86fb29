/*
 * Static build switches, ad network ids and store links that the rest of the game reads.
 */
using UnityEngine;

public class GlobalVar {

	public static bool isFreeVersion = true;	// the free build shows ads; the paid build has it false
	public static bool isMobile = true;

	//--Placeholders: replace with the published app's ids
	public static string CHARTBOOST_APP_ID_Android = "CHARTBOOST_APP_ID_Android";
	public static string CHARTBOOST_APP_SIGN_Android = "CHARTBOOST_APP_SIGN_Android";
	public static string CHARTBOOST_APP_ID = "CHARTBOOST_APP_ID";
	public static string CHARTBOOST_APP_SIGN = "CHARTBOOST_APP_SIGN";
	public static string ADMOB_TEST_DEVICE_ID = "ADMOB_TEST_DEVICE_ID";
	public static string ADMOB_FULLSCREEN_ID_Android = "ADMOB_FULLSCREEN_ID_Android";
	public static string ADMOB_FULLSCREEN_ID = "ADMOB_FULLSCREEN_ID";
	public static string ADMOB_BANNER_ID = "ADMOB_BANNER_ID";
	public static string ADMOB_BANNER_ID_Android = "ADMOB_BANNER_ID_Android";

	public static string more108kmGamesUrl = "market://search?q=pub:108km";
	/// <summary>
	/// ADTests expects ShowReviewPage to open this store page.
	/// </summary>
	public static string reviewUrl = "market://details?id=com.zaltevio.GuessThePassword";
}
