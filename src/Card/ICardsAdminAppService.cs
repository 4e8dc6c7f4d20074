/*
 * Contract for administrative card management, implemented by CardsAdminAppService; every
 * operation answers with a ResponseData wrapper, and both update operations return
 * UpdateCardResponseDto.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.CreditCard.Card.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.CreditCard.Card;

public interface ICardsAdminAppService
{
    Task<ResponseData<CardDto>> GetAsync(Guid id);

    Task<ResponseData<CreateCardResponseDto>> CreateAsync(CreateCardRequestDto input);

    Task<ResponseData<UpdateCardResponseDto>> UpdateAsync(Guid id, UpdateCardRequestDto input);

    Task<ResponseData<UpdateCardResponseDto>> UpdateStatusAsync(Guid id, UpdateCardStatusRequestDto input);

    Task<ResponseData<bool>> DeleteAsync(Guid id);

    Task<ResponseData<PagedResultDto<CardPageDto>>> GetPageAsync(CardPageRequestDto input);
}
