/*
 * Marker type naming the module's localization resource; it has no members.
 */
namespace QuaviNia.XTime.CreditCard.Localization;

public class CreditCardResource
{
}
