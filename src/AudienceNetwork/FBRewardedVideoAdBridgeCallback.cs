/*
 * Rewarded video callback signatures: public forms take nothing or an error string, and internal
 * forms also take an integer id.
 */
namespace AudienceNetwork
{
    public delegate void FBRewardedVideoAdBridgeCallback();
    public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);
	internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback (int uniqueId, string error);
	internal delegate void FBRewardedVideoAdBridgeExternalCallback (int uniqueId);
}
