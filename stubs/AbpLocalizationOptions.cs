// Stand-in for ABP's Volo.Abp.Localization.AbpLocalizationOptions (package not served here).
namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}
