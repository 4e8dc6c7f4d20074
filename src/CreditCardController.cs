/*
 * Base for this module's controllers, making localizer lookups resolve texts from
 * CreditCardResource.
 */
using QuaviNia.XTime.CreditCard.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.CreditCard;

public abstract class CreditCardController : AbpControllerBase
{
    protected CreditCardController()
    {
        LocalizationResource = typeof(CreditCardResource);
    }
}
