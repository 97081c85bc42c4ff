/*
 * Starts the ABP module with settings passed as command-line arguments, then checks three things:
 * options bound in code win over settings, settings fill the options when nothing is bound, and
 * the module defines three hidden, non-inherited, encrypted, localized settings. Each test builds
 * its own application through Load.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using System;
using System.Threading.Tasks;
using TimServerSDK.Abp;
using TimServerSDK.Core;
using Volo.Abp;
using Volo.Abp.Settings;
using Xunit;

namespace TimServerSDK.Tests
{
    public class ModuleTests
    {
        private static IServiceProvider Load(Action<IServiceCollection> configure, params string[] args)
        {
            IAbpApplicationWithInternalServiceProvider app = AbpApplicationFactory.Create<TimServerSDKAbpModule>(o =>
            {
                o.Configuration.CommandLineArgs = args;
                // AddLocalization returns the same collection, so the test's own registrations are
                // added after localization.
                configure(o.Services.AddLocalization());
            });
            app.Initialize();
            return app.ServiceProvider;
        }

        [Fact]
        public async Task BoundOptionsComeBackUnchanged()
        {
            // Both sources set AppId, 7 in code and 1 as the setting, so expecting 7 shows bound
            // options take precedence.
            ITimServerOptionsFun fun = Load(s => s.Configure<TimServerOptions>(o => o.AppId = 7),
                "--Settings:TimServerSDK.AppId=1").GetRequiredService<ITimServerOptionsFun>();

            // The module's own implementation must be what resolves, not the core
            // TimServerOptionsFun.
            Assert.IsType<AbpTimServerOptionsFun>(fun);
            Assert.Equal(7, (await fun.GetOptionsAsync()).AppId);
        }

        [Theory]
        [InlineData("1400123", 1400123)]
        [InlineData("abc", 0)]
        public async Task SettingsAreReadWhenNoAppIdIsBound(string appId, int expected)
        {
            // An argument such as "--Settings:TimServerSDK.AppId=abc" becomes the configuration
            // key "Settings:TimServerSDK.AppId", which SettingProvider reads as the setting
            // "TimServerSDK.AppId". The "abc" case expects AppId 0, not an exception.
            TimServerOptions options = await Load(s => { }, "--Settings:TimServerSDK.AppId=" + appId,
                "--Settings:TimServerSDK.AppSecret=s3cret").GetRequiredService<ITimServerOptionsFun>().GetOptionsAsync();

            Assert.Equal(expected, options.AppId);
            Assert.Equal("s3cret", options.AppSecret);
        }

        [Fact]
        public void SettingsAreHiddenEncryptedAndLocalized()
        {
            IServiceProvider services = Load(s => { });
            IStringLocalizerFactory l = services.GetRequiredService<IStringLocalizerFactory>();
            SettingProvider context = services.GetRequiredService<SettingProvider>();

            Assert.Equal(3, context.Settings.Count);
            foreach (SettingDefinition s in context.Settings.Values)
            {
                Assert.Equal("", s.DefaultValue);
                Assert.False(s.IsVisibleToClients || s.IsInherited || !s.IsEncrypted);
                // ResourceNotFound is true when the localizer has no entry for the key, so this
                // requires texts for both names.
                Assert.False(s.DisplayName.Localize(l).ResourceNotFound || s.Description.Localize(l).ResourceNotFound);
            }
        }
    }
}
