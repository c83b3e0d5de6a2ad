/*
 * Declares the callbacks an implementer raises for each ad event, including a message on load
 * failure.
 */
namespace GoogleMobileAds.Common {
  interface IAdListener {
    void FireAdLoaded();

    void FireAdFailedToLoad(string message);

    void FireAdOpened();
    
    void FireAdClosing();

    void FireAdClosed();

    void FireAdLeftApplication();
  }
}
