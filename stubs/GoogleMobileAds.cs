// Stand-in for the ad SDK's AdPosition (GoogleMobileAds.Api); the ad SDK itself is not rebuilt.
namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }
}
