/*
 * Supplies SDK options per scope. It prefers the values bound through IOptions and falls back to
 * the encrypted ABP settings when no AppId was configured.
 */
using Microsoft.Extensions.Options;
using System.Threading.Tasks;
using Volo.Abp.Settings;
using static TimServerSDK.Abp.Settings.TimServerSDKSettings;

namespace TimServerSDK.Core
{
    public class AbpTimServerOptionsFun : ITimServerOptionsFun
    {
        private readonly TimServerOptions _options;
        private readonly ISettingProvider _settingProvider;
        public AbpTimServerOptionsFun(IOptions<TimServerOptions> options, ISettingProvider settingProvider)
        {
            _options = options.Value;
            _settingProvider = settingProvider;
        }
        /// <summary>
        /// The setting values are read only when no AppId is bound (it is 0); otherwise the bound
        /// options are returned unchanged.
        /// </summary>
        public async Task<TimServerOptions> GetOptionsAsync()
        {
            TimServerOptions options = _options;
            if (options.AppId == 0)
            {
                // A fresh instance keeps the shared injected options object from being overwritten
                // with per-scope setting values.
                options = new TimServerOptions();
                // A missing or non-numeric setting leaves appId at 0. For example, "abc" gives 0,
                // so the returned options still look unconfigured.
                int.TryParse(await _settingProvider.GetOrNullAsync(AppId), out int appId);
                options.AppId = appId;
                options.AppSecret = await _settingProvider.GetOrNullAsync(AppSecret);
                options.Identifier = await _settingProvider.GetOrNullAsync(Identifier);
            }
            return options;
        }
    }
}
