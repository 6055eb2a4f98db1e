/*
 * Interstitial ad callback signatures in plain and error-string forms, with internal forms that
 * prefix an integer id.
 */
namespace AudienceNetwork
{
    public delegate void FBInterstitialAdBridgeCallback();
    public delegate void FBInterstitialAdBridgeErrorCallback(string error);
	internal delegate void FBInterstitialAdBridgeErrorExternalCallback (int uniqueId, string error);
	internal delegate void FBInterstitialAdBridgeExternalCallback (int uniqueId);
}
