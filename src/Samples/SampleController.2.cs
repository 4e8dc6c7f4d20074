using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;

namespace QuaviNia.XTime.CreditCard.Samples;

/// <summary>
/// Anonymous sample endpoint beside an authorized twin, both returning the same service result.
/// </summary>
[Area("creditCard")]
[RemoteService(Name = "CreditCard")]
[Route("api/CreditCard/sample")]
public class SampleController : CreditCardController, ISampleAppService
{
    private readonly ISampleAppService _sampleAppService;

    public SampleController(ISampleAppService sampleAppService)
    {
        _sampleAppService = sampleAppService;
    }
    
    [HttpGet]
    public async Task<SampleDto> GetAsync()
    {
        return await _sampleAppService.GetAsync();
    }

    /// <summary>
    /// Same data as GetAsync, but only for an authenticated caller.
    /// </summary>
    [HttpGet]
    [Route("authorized")]
    [Authorize]
    public async Task<SampleDto> GetAuthorizedAsync()
    {
        return await _sampleAppService.GetAsync();
    }
}
