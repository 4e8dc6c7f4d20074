/*
 * Read-only card contract for anonymous callers, using public DTOs that omit status.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.CreditCard.Card.Public.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.CreditCard.Card;

public interface ICardsPublicAppService
{
    Task<ResponseData<CardDto>> GetAsync(Guid id);

    Task<ResponseData<PagedResultDto<CardPageDto>>> GetPageAsync(CardPageRequestDto input);
}
