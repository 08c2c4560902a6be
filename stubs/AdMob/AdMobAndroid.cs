// Stand-in for the AdMob Android plug-in: there are no ads here, so there is no banner to hide.
public static class AdMobAndroid
{
	public static void hideBanner(bool hide) { }
}
