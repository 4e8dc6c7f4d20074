/*
 * Sample implementation that always returns a completed task holding a SampleDto whose Value is
 * 42.
 */
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.CreditCard.Samples;

public class SampleAppService : ISampleAppService, ITransientDependency
{
    public Task<SampleDto> GetAsync()
    {
        return Task.FromResult(new SampleDto { Value = 42 });
    }
}
