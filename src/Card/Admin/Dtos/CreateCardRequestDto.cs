/*
 * Body for creating a card; CreateAsync refuses a blank or whitespace Name.
 */
namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class CreateCardRequestDto
{
    public string Name { get; set; } = string.Empty;

    public CardStatus Status { get; set; }
}
