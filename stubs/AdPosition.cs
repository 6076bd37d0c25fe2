// Plain stand-in for the mobile ads plug-in's position type (an ad service, not rebuilt).
namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }
}
