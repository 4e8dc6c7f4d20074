/*
 * Caller's request to take a card; the user comes from the sign-in.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.App.Dtos;

public class CreateUserCardRequestDto
{
    public Guid CardId { get; set; }
}
