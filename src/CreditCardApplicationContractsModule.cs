/*
 * ABP module that registers CreditCardResource as a localization resource whose default culture is
 * "en".
 */
using QuaviNia.XTime.CreditCard.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.CreditCard;

public class CreditCardApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources.Add<CreditCardResource>("en");
        });
    }
}
