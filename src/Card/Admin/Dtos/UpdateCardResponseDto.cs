/*
 * Echoes the card id; both card update routes answer with it.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class UpdateCardResponseDto
{
    public Guid Id { get; set; }
}
