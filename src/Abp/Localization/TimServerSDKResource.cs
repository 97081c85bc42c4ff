/*
 * Empty marker type that names the localization resource used for the SDK's setting labels.
 */
using Volo.Abp.Localization;

namespace TimServerSDK.Abp.Localization
{
    [LocalizationResourceName("TimServerSDK")]
    public class TimServerSDKResource
    {
    }
}
