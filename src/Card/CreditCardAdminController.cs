/*
 * Exposes admin HTTP endpoints for cards, each action passing its route id and request data to the
 * injected admin card service and returning that service's result unchanged. Every action needs
 * the class-level card policy. Create, update, status update and delete also need their own policy
 * on top of it, because ASP.NET Core requires both the class and method authorize attributes to
 * pass.
 */
using QuaviNia.XTime.CreditCard.Card.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using System.Threading.Tasks;

namespace QuaviNia.XTime.CreditCard.Card;

[Area("creditCard")]
[RemoteService(Name = "CreditCard")]
[Authorize("CreditCard.Admin.Cards")]
[Route("api/credit-card/admin/credit-cards")]
public class CreditCardAdminController:CreditCardController
{
    private readonly ICardsAdminAppService _cardsAdminService;
    public CreditCardAdminController(ICardsAdminAppService cardsAdminService)
    {
        _cardsAdminService = cardsAdminService;
    }
    [HttpGet]
    [Route("{id}")]
    public async Task<ResponseData<CardDto>> GetAsync(Guid id)
    {
        return await _cardsAdminService.GetAsync(id);
    }
    
    [HttpPost]
    [Authorize("CreditCard.Admin.Cards.Create")]
    public async Task<ResponseData<CreateCardResponseDto>> CreateAsync(CreateCardRequestDto input)
    {
        return await _cardsAdminService.CreateAsync(input);
    }

    [HttpPut]
    [Authorize("CreditCard.Admin.Cards.Update")]
    [Route("{id}")]
    public async Task<ResponseData<UpdateCardResponseDto>> UpdateAsync(Guid id,UpdateCardRequestDto input)
    {
        return await _cardsAdminService.UpdateAsync(id, input);
    }

    /// <summary>
    /// Status changes share the update policy but use their own request type and route segment, so
    /// they are kept apart from the full update at the {id} route.
    /// </summary>
    [HttpPut]
    [Authorize("CreditCard.Admin.Cards.Update")]
    [Route("update-status/{id}")]
    public async Task<ResponseData<UpdateCardResponseDto>> UpdateStatusAsync(Guid id, UpdateCardStatusRequestDto input)
    {
        return await _cardsAdminService.UpdateStatusAsync(id, input);
    }
    [Route("{id}")]
    [HttpDelete]
    [Authorize("CreditCard.Admin.Cards.Delete")]
    public async Task DeleteAsync(Guid id)
    {
        await _cardsAdminService.DeleteAsync(id);
    }
    /// <summary>
    /// The literal page segment ranks above the {id} parameter route, so GET page reaches this
    /// action rather than GetAsync.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public async Task<ResponseData<PagedResultDto<CardPageDto>>> GetPageAsync(CardPageRequestDto input)
    {
        return await _cardsAdminService.GetPageAsync(input);
    }
}
