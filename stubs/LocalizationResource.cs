// Stand-in for ABP's localization resource description (package not served here).
namespace Volo.Abp.Localization;

public class LocalizationResource
{
    public Type ResourceType { get; }

    public string DefaultCultureName { get; }

    public List<Type> BaseResourceTypes { get; } = new();

    public LocalizationResource(Type resourceType, string defaultCultureName)
    {
        ResourceType = resourceType;
        DefaultCultureName = defaultCultureName;
    }

    public LocalizationResource AddBaseTypes(params Type[] types)
    {
        BaseResourceTypes.AddRange(types);
        return this;
    }
}
