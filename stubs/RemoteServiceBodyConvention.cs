// Stand-in for the part of ABP's service convention (package not served here) that reads a remote
// service's POST or PUT complex parameters from the JSON body.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Routing;
using Volo.Abp.Reflection;

namespace Volo.Abp.AspNetCore.Mvc;

public class RemoteServiceBodyConvention : IApplicationModelConvention
{
    private static readonly string[] BodyMethods = { "POST", "PUT" };

    public void Apply(ApplicationModel application)
    {
        var actions = application.Controllers
            .Where(controller => controller.Attributes.OfType<RemoteServiceAttribute>().Any())
            .SelectMany(controller => controller.Actions)
            .Where(action => action.Attributes.OfType<IActionHttpMethodProvider>()
                .SelectMany(provider => provider.HttpMethods)
                .Any(method => BodyMethods.Contains(method)));
        foreach (var parameter in actions.SelectMany(action => action.Parameters))
        {
            if (parameter.BindingInfo?.BindingSource == null &&
                !TypeHelper.IsPrimitiveExtended(parameter.ParameterType, includeEnums: true))
            {
                parameter.BindingInfo = BindingInfo.GetBindingInfo(new[] { new FromBodyAttribute() });
            }
        }
    }
}
