/*
 * Native ad callback signatures, each with an internal form that adds an integer id, plus a
 * validation callback that reports a boolean result.
 */
namespace AudienceNetwork
{
    public delegate void FBNativeAdBridgeCallback();
    public delegate void FBNativeAdBridgeErrorCallback(string error);
    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId,string error);
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
    public delegate void FBNativeAdHandlerValidationCallback(bool success);
}
