namespace GoogleMobileAds.Api {
  /// <summary>
  /// Ad position for positioning the banner ad view on the screen.
  /// </summary>
  public enum AdPosition {
    /// <summary>
    /// Top is first, so it is the default AdPosition value.
    /// </summary>
    Top,
    Bottom,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight,
  };
}
