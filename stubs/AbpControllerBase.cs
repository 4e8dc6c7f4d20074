// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc.AbpControllerBase (package not served here):
// an ASP.NET Core ControllerBase that carries the localization resource a module sets.
using Microsoft.AspNetCore.Mvc;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    protected Type? LocalizationResource { get; set; }
}
