using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Event data for a failed ad load; Message carries the error text.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        // Get the error message.
        public string Message { get; set; }
    }
}
