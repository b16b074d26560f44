// Stand-in for Google Mobile Ads: ads are not rebuilt; the scripts only declare fields of these.
namespace GoogleMobileAds.Api
{
	public class BannerView
	{
	}

	public class InterstitialAd
	{
	}
}
