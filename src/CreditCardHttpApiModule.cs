/*
 * Registers this assembly's controllers with MVC and links the card texts to the shared UI texts.
 */
using Localization.Resources.AbpUi;
using QuaviNia.XTime.CreditCard.Localization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.CreditCard;

[DependsOn(
    typeof(CreditCardApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule)
    )]
public class CreditCardHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Adding the assembly as an application part lets MVC discover its controllers, and the
        // IfNotExists form keeps it from being added twice.
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(CreditCardHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // With AbpUiResource as a base, keys not found in CreditCardResource fall back to the UI
        // texts.
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<CreditCardResource>()
                .AddBaseTypes(
                    typeof(AbpUiResource)
                );
        });
    }
}
