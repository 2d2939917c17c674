// Stand-in for the ad and rating service: showing and stopping ads does nothing; rateUsLink()
// gives the store page address.
public static class AdNetwork
{
	public static void showAdMob() { }
	public static void stopAdMob() { }
	public static void ShowChartBoost() { }
	public static void showAdMobInterstitialBackUnity() { }
	public static string rateUsLink() => "market://details?id=com.example.program";
}
