/*
 * Plugs the SDK into an ABP application. It registers the SDK's services, then adds a scoped
 * options source that can draw credentials from ABP settings. It depends on the settings module
 * for that.
 */
using Microsoft.Extensions.DependencyInjection;
using TimServerSDK.Abp.Settings;
using TimServerSDK.Core;
using Volo.Abp.Modularity;
using Volo.Abp.Settings;

namespace TimServerSDK.Abp
{
    [DependsOn(typeof(AbpSettingsModule))]
    public class TimServerSDKAbpModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddTimServerSDK();
            context.Services.AddScoped<ITimServerOptionsFun, AbpTimServerOptionsFun>();
        }
    }
}
