/*
 * Offers read-only card endpoints under the public route, forwarding a single-card lookup and a
 * paged query to the public card service. No authorize attribute is declared here, so this
 * controller sets no access rule for these reads.
 */
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.CreditCard.Card.Public.Dtos;

namespace QuaviNia.XTime.CreditCard.Card;

[Area("creditCard")]
[RemoteService(Name = "CreditCard")]
[Route("api/credit-card/public/credit-cards")]
public class CreditCardPublicController:CreditCardController
{
    private readonly ICardsPublicAppService _cardsPublicService;
    public CreditCardPublicController(ICardsPublicAppService cardsPublicService)
    {
        _cardsPublicService = cardsPublicService;
    }
    [HttpGet]
    [Route("{id}")]
    public async Task<ResponseData<CardDto>> GetAsync(Guid id)
    {
        return await _cardsPublicService.GetAsync(id);
    }
    /// <summary>
    /// The literal page route takes precedence over {id}, so page is not treated as a card id.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public async Task<ResponseData<PagedResultDto<CardPageDto>>> GetPageAsync(CardPageRequestDto input)
    {
        return await _cardsPublicService.GetPageAsync(input);
    }
}
