/*
 * Echoes the id of the user card whose status was changed.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class UpdateUserCardResponseDto
{
    public Guid Id { get; set; }
}
