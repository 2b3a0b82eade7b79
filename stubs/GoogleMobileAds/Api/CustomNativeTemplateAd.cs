// Stand-in for the AdMob SDK's custom native template ad, which CustomNativeEventArgs carries.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
