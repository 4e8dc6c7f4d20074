/*
 * Returns the Guid of the caller's newly created user card.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.App.Dtos;

public class CreateUserCardResponseDto
{
    public Guid Id { get; set; }
}
