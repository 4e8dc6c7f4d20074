/*
 * Status shared by cards and user cards; Inactive is 0 and Active is 1.
 */
namespace QuaviNia.XTime.CreditCard.Card;

public enum CardStatus
{
    Inactive,
    Active
}
