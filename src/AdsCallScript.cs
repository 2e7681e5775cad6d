/*
 * Keeps one object alive across level loads that loads and shows Google Mobile Ads banners and
 * interstitials for the other scripts. Awake keeps the first instance in the static adsCall and
 * destroys any later copy, so callers always reach the ads through adsCall. RequestBanner and
 * RequestInterstitial each build an ad, attach a matching set of handlers to its events and start
 * loading it with a new empty request. ShowInterstitial shows an interstitial only after it has
 * finished loading. Every event handler only prints a line to the log.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using System;

public class AdsCallScript : MonoBehaviour {

	public static AdsCallScript adsCall;
	public BannerView bannerView;
	public InterstitialAd interstitial;
	
	/// <summary>
	/// DontDestroyOnLoad runs before the check, so the instance kept in adsCall survives scene
	/// changes, and a second copy that arrives with a reloaded scene is destroyed instead of
	/// replacing it.
	/// </summary>
	void Awake () {
		DontDestroyOnLoad(gameObject); 
		if (adsCall == null)    
		   adsCall = this;           
		else   
		   Destroy(gameObject);
	}

	//Banner Request a partir de AdsCall Script
	public void RequestBanner(){
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

		// The handlers are attached before LoadAd so that the load result events reach them.
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
			
		bannerView.LoadAd(createAdRequest());
	}
	
	//Interstitial Request desde AdsCallScript
	public void RequestInterstitial(){
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		
		// Destroys and replaces any earlier interstitial; until this is first called, interstitial
		// is null and ShowInterstitial skips it.
		if (interstitial != null) interstitial.Destroy();
		interstitial = new InterstitialAd(adUnitId);
		
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		interstitial.LoadAd(createAdRequest());
	}
	
	/// <summary>
	/// Each call builds a new request with no targeting options.
	/// </summary>
	private AdRequest createAdRequest(){
		return new AdRequest.Builder().Build();
	}
	
	public void ShowInterstitial(){
		// A call made before RequestInterstitial, or while the ad is still loading, only logs a
		// message: nothing is shown and nothing is queued for later.
		if (interstitial != null && interstitial.IsLoaded()){
			interstitial.Show();
		} else {
			print("Interstitial is not ready yet.");
		}
	}
	
	public void HandleAdLoaded(object sender, EventArgs args)
	{
			print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
			print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
			print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args)
	{
			print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
			print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
			print("HandleAdLeftApplication event received");
	}
	
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
			print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
			print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
			print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
			print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
			print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
			print("HandleInterstitialLeftApplication event received");
	}
}
