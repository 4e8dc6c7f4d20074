/*
 * Checks, through one in-process app, that the sample route gives 42 to anyone and its authorized
 * twin gives 401 without a user id.
 */
using System.Net;

namespace QuaviNia.XTime.CreditCard.Tests;

public class SampleTests
{
    [Fact]
    public async Task Sample_answers_anyone_and_authorized_answers_only_signed_in_callers()
    {
        using var factory = new CreditCardApiFactory();

        var open = await CreditCardApiFactory.ReadAsync(await factory.Client().GetAsync("/api/CreditCard/sample"));
        Assert.Equal(42, open.GetProperty("value").GetInt32());

        var anonymous = await factory.Client().GetAsync("/api/CreditCard/sample/authorized");
        Assert.Equal(HttpStatusCode.Unauthorized, anonymous.StatusCode);

        // An empty permission list still passes, so a user id alone is enough here.
        var signedIn = await factory.Client(Guid.NewGuid()).GetAsync("/api/CreditCard/sample/authorized");
        Assert.Equal(42, (await CreditCardApiFactory.ReadAsync(signedIn)).GetProperty("value").GetInt32());
    }
}
