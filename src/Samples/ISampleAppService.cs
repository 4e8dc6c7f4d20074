/*
 * Contract for a sample service that returns one value.
 */
using System.Threading.Tasks;

namespace QuaviNia.XTime.CreditCard.Samples;

public interface ISampleAppService
{
    Task<SampleDto> GetAsync();
}
