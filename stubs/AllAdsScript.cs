// Stand-in for the game's ad manager AllAdsScript over the ad SDK; ads are not rebuilt, so it
// prints what it is asked for.
using GoogleMobileAds.Api;
using UnityEngine;

public class AllAdsScript : MonoBehaviour
{
	public static AllAdsScript Instance;

	void Awake()
	{
		Instance = this;
	}

	public void ShowAllAdsFunc(AdPosition BannerPos, bool Flag1, bool Flag2, bool Flag3, bool Flag4, bool Flag5, bool Flag6)
	{
		print("Ad: banner " + BannerPos + " " + string.Join(" ", Flag1, Flag2, Flag3, Flag4, Flag5, Flag6));
	}

	public bool IsInternetConnection()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public void NoInterConnectionShowFunc()
	{
		print("No internet connection");
	}
}
