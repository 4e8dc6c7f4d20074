/*
 * Returns the Guid generated for the new user card.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class CreateUserCardResponseDto
{
    public Guid Id { get; set; }
}
