// Stand-in for ABP's localization resource dictionary (package not served here).
namespace Volo.Abp.Localization;

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    public LocalizationResource Add<TResource>(string defaultCultureName)
    {
        var resource = new LocalizationResource(typeof(TResource), defaultCultureName);
        Add(typeof(TResource), resource);
        return resource;
    }

    public LocalizationResource Get<TResource>()
    {
        return this[typeof(TResource)];
    }
}
