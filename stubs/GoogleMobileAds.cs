// Stand-in for the mobile ad SDK: the empty types that src/GoogleMobileAds/Common names.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdSize { }
    public enum AdPosition { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
