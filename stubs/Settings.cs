// Stand-in for ABP's settings system (Volo.Abp.Settings), not served here. Values are plain text
// from configuration ("Settings:<name>"), else the default; nothing is stored or decrypted.
using Microsoft.Extensions.Configuration;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.Settings
{
    public class AbpSettingsModule : AbpModule
    {
    }

    public interface ISettingDefinitionProvider
    {
        void Define(ISettingDefinitionContext context);
    }

    public abstract class SettingDefinitionProvider : ISettingDefinitionProvider, ITransientDependency
    {
        public abstract void Define(ISettingDefinitionContext context);
    }

    public interface ISettingDefinitionContext
    {
        void Add(SettingDefinition definition);
    }

    public class SettingDefinitionContext : ISettingDefinitionContext
    {
        public Dictionary<string, SettingDefinition> Settings { get; } = new();

        public void Add(SettingDefinition definition)
        {
            Settings[definition.Name] = definition;
        }
    }

    public class SettingDefinition(string name, string defaultValue, LocalizableString displayName,
        LocalizableString description, bool isVisibleToClients, bool isInherited, bool isEncrypted)
    {
        public string Name { get; } = name;
        public string DefaultValue { get; } = defaultValue;
        public LocalizableString DisplayName { get; } = displayName;
        public LocalizableString Description { get; } = description;
        public bool IsVisibleToClients { get; } = isVisibleToClients;
        public bool IsInherited { get; } = isInherited;
        public bool IsEncrypted { get; } = isEncrypted;
    }

    public interface ISettingProvider
    {
        Task<string> GetOrNullAsync(string name);
    }

    /// <summary>
    /// Unlike ABP's SettingProvider, this stub is itself the definition context, so its Settings
    /// dictionary exposes every gathered definition.
    /// </summary>
    public class SettingProvider : SettingDefinitionContext, ISettingProvider, ITransientDependency
    {
        private readonly IConfiguration _configuration;

        public SettingProvider(IEnumerable<ISettingDefinitionProvider> providers, IConfiguration configuration)
        {
            foreach (ISettingDefinitionProvider provider in providers)
            {
                provider.Define(this);
            }
            _configuration = configuration;
        }

        public Task<string> GetOrNullAsync(string name)
        {
            if (!Settings.TryGetValue(name, out SettingDefinition definition))
            {
                // An undefined setting name gives null in this stub, unlike ABP, which throws.
                return Task.FromResult<string>(null);
            }
            return Task.FromResult(_configuration["Settings:" + name] ?? definition.DefaultValue);
        }
    }
}
