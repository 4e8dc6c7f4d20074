/*
 * Returns the Guid newly generated for the created card.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class CreateCardResponseDto
{
    public Guid Id { get; set; }
}
