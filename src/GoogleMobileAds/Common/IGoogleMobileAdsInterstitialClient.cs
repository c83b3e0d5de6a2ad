/*
 * Declares interstitial client operations: create for an ad unit, load a request, check readiness,
 * show, and destroy.
 */
namespace GoogleMobileAds.Common {
  interface IGoogleMobileAdsInterstitialClient {
    void CreateInterstitialAd(string adUnitId);

    void LoadAd(GoogleMobileAds.Api.AdRequest request);

    bool IsLoaded();

    void ShowInterstitial();

    void DestroyInterstitial();
  }
}
