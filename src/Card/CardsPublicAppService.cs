/*
 * Anonymous card reads limited to active cards. Both methods start from the ActiveCards filter, so
 * an inactive card is reported as not found and never appears in a page. Results use the public
 * DTOs, which have no status field.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.CreditCard.Card.Public.Dtos;
using QuaviNia.XTime.CreditCard.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.CreditCard.Card;

/// <summary>
/// Anonymous reads, which see only active cards.
/// </summary>
public class CardsPublicAppService : ICardsPublicAppService, ITransientDependency
{
    private readonly CreditCardDbContext _dbContext;

    public CardsPublicAppService(CreditCardDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    /// <summary>
    /// The filter is built again on each use and becomes part of every query composed on it.
    /// </summary>
    private IQueryable<Cards> ActiveCards => _dbContext.Cards.Where(card => card.Status == CardStatus.Active);

    public async Task<ResponseData<CardDto>> GetAsync(Guid id)
    {
        // FirstOrDefaultAsync is used instead of FindAsync so that the status filter also applies
        // to the lookup by id.
        var card = await ActiveCards.FirstOrDefaultAsync(card => card.Id == id);
        return card == null
            ? ResponseData<CardDto>.Fail("Card not found.")
            : ResponseData<CardDto>.Ok(new CardDto { Id = card.Id, Name = card.Name });
    }

    public async Task<ResponseData<PagedResultDto<CardPageDto>>> GetPageAsync(CardPageRequestDto input)
    {
        var page = await ActiveCards
            .OrderBy(card => card.Name).ThenBy(card => card.Id)
            .Select(card => new CardPageDto { Id = card.Id, Name = card.Name })
            .ToPageAsync(input);
        return ResponseData<PagedResultDto<CardPageDto>>.Ok(page);
    }
}
