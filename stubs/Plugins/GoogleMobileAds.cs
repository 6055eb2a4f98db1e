// Stand-ins for the Google Mobile Ads plug-in's types that the interfaces in src/GoogleMobileAds
// name; nothing here calls them, so they are empty.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdSize { }

    public enum AdPosition { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
