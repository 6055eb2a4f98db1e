/*
 * Ad view callback signatures; the internal variants also carry an integer id naming the source
 * ad.
 */
namespace AudienceNetwork
{
    public delegate void FBAdViewBridgeCallback();
    public delegate void FBAdViewBridgeErrorCallback (string error);
    internal delegate void FBAdViewBridgeErrorExternalCallback (int uniqueId, string error);
    internal delegate void FBAdViewBridgeExternalCallback (int uniqueId);
}
