// Stand-in for the Google Mobile Ads plug-in (not the plug-in itself): no network and no ads; a
// requested ad counts as loaded, the banner's shown state can be read, and a run closes a shown
// interstitial as its user would.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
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
		public bool shown;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void LoadAd (AdRequest request) { shown = true; }

		public void Show () { shown = true; }

		public void Hide () { shown = false; }
	}

	public class InterstitialAd
	{
		bool loaded;
		public bool showing;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request) { loaded = true; }

		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			showing = loaded;
			loaded = false;
		}

		// The user closes the shown ad.
		public void Close ()
		{
			if (!showing)
				return;
			showing = false;
			OnAdClosed (this, EventArgs.Empty);
		}
	}
}
