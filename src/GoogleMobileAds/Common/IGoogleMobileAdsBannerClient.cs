/*
 * Declares what a platform banner client offers: creating a view for an ad unit, size and
 * position, then loading, showing, hiding and destroying it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  interface IGoogleMobileAdsBannerClient {
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    void LoadAd(AdRequest request);

    void ShowBannerView();

    void HideBannerView();

    void DestroyBannerView();
  }
}
