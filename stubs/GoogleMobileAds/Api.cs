// Stand-in for Google Mobile Ads: ads are not rebuilt. A banner or an interstitial prints what it is
// asked for, and an interstitial is loaded only once a request has been loaded into it.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ("banner");
		readonly string name;
		AdSize (string name) { this.name = name; }
		public override string ToString () { return name; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdSize size;
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void LoadAd (AdRequest request) { Console.WriteLine ("AdMob: " + size + " " + adUnitId + " at the " + position + " requested"); }
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd (AdRequest request)
		{
			loaded = true;
			Console.WriteLine ("AdMob: interstitial " + adUnitId + " requested");
		}

		public bool IsLoaded () { return loaded; }
		public void Show () { Console.WriteLine ("AdMob: interstitial " + adUnitId + " shown"); }
	}
}
