/*
 * Builds and starts an ABP application for TimServerSDKAbpModule, using the command-line arguments
 * as configuration and registering localization. It then prints the options that
 * ITimServerOptionsFun returns, and each defined setting with its localized display name and
 * description. Initialize must run before any service is resolved.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using System;
using TimServerSDK.Abp;
using TimServerSDK.Core;
using Volo.Abp;
using Volo.Abp.Settings;

using IAbpApplicationWithInternalServiceProvider app = AbpApplicationFactory.Create<TimServerSDKAbpModule>(o =>
{
    o.Configuration.CommandLineArgs = args;
    o.Services.AddLocalization();
});
app.Initialize();

ITimServerOptionsFun optionsFun = app.ServiceProvider.GetRequiredService<ITimServerOptionsFun>();
TimServerOptions options = await optionsFun.GetOptionsAsync();
Console.WriteLine($"{optionsFun.GetType().Name}: AppId={options.AppId} AppSecret={options.AppSecret} Identifier={options.Identifier}");
IStringLocalizerFactory l = app.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();
// The concrete SettingProvider is resolved because the Settings dictionary exists only on that
// class, not on ISettingProvider.
foreach (SettingDefinition s in app.ServiceProvider.GetRequiredService<SettingProvider>().Settings.Values)
{
    Console.WriteLine($"{s.Name}: {s.DisplayName.Localize(l)} - {s.Description.Localize(l)}");
}
