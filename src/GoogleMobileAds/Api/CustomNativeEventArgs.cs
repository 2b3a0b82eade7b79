using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Event data carrying the custom native template ad the event refers to.
    /// </summary>
    public class CustomNativeEventArgs : EventArgs
    {
        // Get the custom native ad.
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
