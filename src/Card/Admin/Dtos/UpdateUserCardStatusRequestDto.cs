/*
 * The new status an administrator sets on one user card.
 */
namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class UpdateUserCardStatusRequestDto
{
    public CardStatus Status { get; set; }
}
