/*
 * One row of the public card page, with the same members as CardDto.
 */
namespace QuaviNia.XTime.CreditCard.Card.Public.Dtos;

public class CardPageDto : CardDto
{
}
