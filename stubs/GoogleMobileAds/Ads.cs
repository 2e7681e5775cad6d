// Stand-in for the Google Mobile Ads plug-in (not its code): there is no ad network here, so every load
// fails with a message that says so, nothing is ever loaded, and a banner keeps its state for the host.
using System;

namespace GoogleMobileAds.Api
{
	public sealed class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public sealed class AdRequest
	{
		public sealed class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public sealed class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	/// <summary>The events and load of both ad kinds.</summary>
	public abstract class Ad
	{
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public void LoadAd(AdRequest request) =>
			AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad network is reachable here" });
	}

	public sealed class BannerView : Ad
	{
		/// <summary>"created", "shown", "hidden" or "destroyed".</summary>
		public string state = "created";
		public BannerView(string unitId, AdSize size, AdPosition position) { }
		public void Show() => state = "shown";
		public void Hide() => state = "hidden";
		public void Destroy() => state = "destroyed";
	}

	public sealed class InterstitialAd : Ad
	{
		public InterstitialAd(string unitId) { }
		public bool IsLoaded() => false;
		public void Show() { }
		public void Destroy() { }
	}
}
