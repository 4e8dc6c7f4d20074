/*
 * Carries the single integer that the sample service returns.
 */
namespace QuaviNia.XTime.CreditCard.Samples;

public class SampleDto
{
    public int Value { get; set; }
}
