/// <summary>
/// Holds the identifier constants that AdmobAds reads for its banner, interstitial and rewarded
/// video requests, along with keys for other ad networks and four static strings named game1 to
/// game4.
/// </summary>
public class AdsIds
{
    public const string developer = "";
    public const string admobBannerId = "YOUR_ADMOB_BANNER_ID";
    public const string admobFullId = "YOUR_ADMOB_INTERSTITIAL_ID";
    public const string admobRewardId = "YOUR_ADMOB_REWARDED_ID";
    public const string unityId = "YOUR_UNITY_ADS_GAME_ID";
    public const string chartboostAppId = "YOUR_CHARTBOOST_APP_ID";
    public const string chartboostAppSign = "YOUR_CHARTBOOST_APP_SIGNATURE";
    public static string game1 = "com.traffic.sniper.shooting.example";
    public static string game2 = "com.counter.terrorism.shooting.war.example";
    public static string game3 = "com.american.sniper.shoot.hunter.example";
    public static string game4 = "com.modern.army.sniper.shooter.example";
}
