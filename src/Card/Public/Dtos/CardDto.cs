/*
 * Public card view holding only the id and the name, with no status.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.Public.Dtos;

public class CardDto
{
    public Guid Id { get; set; }

    public string Name { get; set; } = string.Empty;
}
