/*
 * Changes only a card's status and leaves its name as it is.
 */
namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class UpdateCardStatusRequestDto
{
    public CardStatus Status { get; set; }
}
