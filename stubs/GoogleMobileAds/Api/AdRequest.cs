// Stand-in for the ads plugin's AdRequest (ads are not rebuilt here): an empty class, enough for
// the interfaces in src/GoogleMobileAds/Common to compile.
namespace GoogleMobileAds.Api {
  public class AdRequest {
  }
}
