/*
 * Stand-in for Volo.Abp.Localization and Volo.Abp.UI (not served here): resources and AbpUi.
 */
namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        /// <summary>
        /// Adding a type twice replaces its entry here; the library throws instead.
        /// </summary>
        public void Add<TResource>() => this[typeof(TResource)] = new();

        public LocalizationResource Get<TResource>() => this[typeof(TResource)];
    }

    public class LocalizationResource : List<Type>
    {
        public void AddBaseTypes(params Type[] types) => AddRange(types);
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}
