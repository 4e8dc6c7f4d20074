// Stand-in for ABP's AbpAspNetCoreMvcModule (package not served here): adds MVC controllers, runs the
// IMvcBuilder actions other modules pre-configured, binds remote-service bodies as JSON and treats
// unregistered policy names as permissions.
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddHttpContextAccessor();
        var mvcBuilder = context.Services.AddControllers(options =>
            options.Conventions.Add(new RemoteServiceBodyConvention()));
        context.Services.ExecutePreConfiguredActions(mvcBuilder);
        context.Services.AddSingleton<IAuthorizationPolicyProvider, PermissionPolicyProvider>();
    }
}
