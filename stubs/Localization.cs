// Stand-in for ABP's localization types (Volo.Abp.Localization), which are not served here;
// the lookup itself is left to Microsoft.Extensions.Localization.
using Microsoft.Extensions.Localization;
using System;

namespace Volo.Abp.Localization
{
    public class LocalizationResourceNameAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }

    public class LocalizableString(Type resourceType, string name)
    {
        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString(typeof(TResource), name);
        }

        public LocalizedString Localize(IStringLocalizerFactory factory)
        {
            return factory.Create(resourceType)[name];
        }
    }
}
