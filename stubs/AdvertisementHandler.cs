// Stand-in of the ads plugin's AdvertisementHandler, not the plugin: it shows no ads and only
// records that they were turned off.
public static class AdvertisementHandler
{
	public static bool disabled;

	public static void DisableAds()
	{
		disabled = true;
		UnityEngine.Host.Print("ads off");
	}
}
