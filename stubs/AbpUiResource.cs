// Stand-in for ABP's shared UI text resource (package not served here).
namespace Localization.Resources.AbpUi;

public class AbpUiResource
{
}
