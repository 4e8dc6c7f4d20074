/*
 * Administrative create, read, update, delete and paging of cards, working directly on the
 * injected EF Core context. Each method looks up or changes rows and wraps the outcome in
 * ResponseData, so a missing card or a blank name comes back as a failed response with a message.
 * Changes are saved by SaveChangesAsync within the same call, except deletion, which runs as a
 * single set-based delete.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.CreditCard.Card.Admin.Dtos;
using QuaviNia.XTime.CreditCard.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.CreditCard.Card;

public class CardsAdminAppService : ICardsAdminAppService, ITransientDependency
{
    private const string CardNotFound = "Card not found.";

    private readonly CreditCardDbContext _dbContext;

    public CardsAdminAppService(CreditCardDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<ResponseData<CardDto>> GetAsync(Guid id)
    {
        var card = await _dbContext.Cards.FindAsync(id);
        return card == null
            ? ResponseData<CardDto>.Fail(CardNotFound)
            : ResponseData<CardDto>.Ok(new CardDto { Id = card.Id, Name = card.Name, Status = card.Status });
    }

    public async Task<ResponseData<CreateCardResponseDto>> CreateAsync(CreateCardRequestDto input)
    {
        // A name such as " " is refused before anything is added, so no row is stored.
        if (string.IsNullOrWhiteSpace(input.Name))
        {
            return ResponseData<CreateCardResponseDto>.Fail("Card name is required.");
        }

        var card = new Cards { Id = Guid.NewGuid(), Name = input.Name, Status = input.Status };
        _dbContext.Cards.Add(card);
        await _dbContext.SaveChangesAsync();
        return ResponseData<CreateCardResponseDto>.Ok(new CreateCardResponseDto { Id = card.Id });
    }

    public async Task<ResponseData<UpdateCardResponseDto>> UpdateAsync(Guid id, UpdateCardRequestDto input)
    {
        // FindAsync returns a tracked entity, so assigning its properties is enough for
        // SaveChangesAsync to write them.
        var card = await _dbContext.Cards.FindAsync(id);
        if (card == null)
        {
            return ResponseData<UpdateCardResponseDto>.Fail(CardNotFound);
        }

        card.Name = input.Name;
        card.Status = input.Status;
        await _dbContext.SaveChangesAsync();
        return ResponseData<UpdateCardResponseDto>.Ok(new UpdateCardResponseDto { Id = id });
    }

    public async Task<ResponseData<UpdateCardResponseDto>> UpdateStatusAsync(Guid id, UpdateCardStatusRequestDto input)
    {
        var card = await _dbContext.Cards.FindAsync(id);
        if (card == null)
        {
            return ResponseData<UpdateCardResponseDto>.Fail(CardNotFound);
        }

        card.Status = input.Status;
        await _dbContext.SaveChangesAsync();
        return ResponseData<UpdateCardResponseDto>.Ok(new UpdateCardResponseDto { Id = id });
    }

    public async Task<ResponseData<bool>> DeleteAsync(Guid id)
    {
        // ExecuteDeleteAsync issues one DELETE without loading the card and returns the number of
        // affected rows, so 0 means no card had this id.
        var deleted = await _dbContext.Cards.Where(card => card.Id == id).ExecuteDeleteAsync();
        return deleted == 0 ? ResponseData<bool>.Fail(CardNotFound) : ResponseData<bool>.Ok(true);
    }

    public async Task<ResponseData<PagedResultDto<CardPageDto>>> GetPageAsync(CardPageRequestDto input)
    {
        // Name, then Id, gives a stable order for paging: with Platinum and Silver stored,
        // SkipCount 1 and MaxResultCount 1 yield only Silver, with a total of 2.
        var page = await _dbContext.Cards
            .OrderBy(card => card.Name).ThenBy(card => card.Id)
            .Select(card => new CardPageDto { Id = card.Id, Name = card.Name, Status = card.Status })
            .ToPageAsync(input);
        return ResponseData<PagedResultDto<CardPageDto>>.Ok(page);
    }
}
