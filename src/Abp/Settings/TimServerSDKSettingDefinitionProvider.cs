/*
 * Registers the three SDK credential settings with the ABP settings system. Each has an empty
 * default and a localized display name and description. Each is hidden from clients, stored
 * encrypted and not inherited from higher provider levels. AbpTimServerOptionsFun later reads them
 * by these same names.
 */
using TimServerSDK.Abp.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Settings;
using static TimServerSDK.Abp.Settings.TimServerSDKSettings;

namespace TimServerSDK.Abp.Settings
{
    public class TimServerSDKSettingDefinitionProvider : SettingDefinitionProvider
    {
        public override void Define(ISettingDefinitionContext context)
        {
            // The setting names come from TimServerSDKSettings through the static using, so these
            // keys must match the ones AbpTimServerOptionsFun reads.
            context.Add(
                new SettingDefinition(AppId,
                    "",
                    L("Setting:AppIdDisplayName"),
                    L("Setting:AppIdDescription"),
                    isVisibleToClients: false,
                    isEncrypted: true,
                    isInherited: false
                    )
                );
            context.Add(
                new SettingDefinition(AppSecret,
                    "",
                    L("Setting:AppSecretDisplayName"),
                    L("Setting:AppSecretDescription"),
                    isVisibleToClients: false,
                    isEncrypted: true,
                    isInherited: false
                    )
                );
            context.Add(
                new SettingDefinition(Identifier,
                    "",
                    L("Setting:IdentifierDisplayName"),
                    L("Setting:IdentifierDescription"),
                    isVisibleToClients: false,
                    isEncrypted: true,
                    isInherited: false
                    )
                );
        }

        /// <summary>
        /// Resolves a key against the TimServerSDK localization resource, so the Setting:* keys
        /// must exist in that resource's texts.
        /// </summary>
        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<TimServerSDKResource>(name);
        }
    }
}
