/*
 * Internal contract for ad settings: registering a test device and setting a URL prefix.
 */
namespace AudienceNetwork
{
    internal interface IAdSettingsBridge
    {
        void addTestDevice (string deviceID);
        void setUrlPrefix (string urlPrefix);
    }
}
