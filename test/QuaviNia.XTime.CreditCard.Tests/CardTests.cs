/*
 * Integration tests that drive the card routes over HTTP, using a fresh CreditCardApiFactory in
 * each test. Clients are created with a GUID user id and a comma-separated permission list, or
 * with neither for an anonymous caller. The tests cover the admin card lifecycle, the public
 * filter on active cards, and both permission refusals and rejected input.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using static QuaviNia.XTime.CreditCard.Tests.CreditCardApiFactory;

namespace QuaviNia.XTime.CreditCard.Tests;

public class CardTests
{
    private const string Admin = "/api/credit-card/admin/credit-cards";
    private const string Public = "/api/credit-card/public/credit-cards";
    /// <summary>
    /// Every permission the admin tests grant at once; narrower lists are used to check refusals.
    /// </summary>
    private const string AllPermissions =
        "CreditCard.Admin.Cards,CreditCard.Admin.Cards.Create,CreditCard.Admin.Cards.Update,CreditCard.Admin.Cards.Delete";

    /// <summary>
    /// Status is sent as a number, 1 for Active and 0 for Inactive, and the new card's id is read
    /// back as a string.
    /// </summary>
    private static async Task<string> CreateCardAsync(HttpClient admin, string name, int status)
    {
        var data = await DataAsync(await admin.PostAsJsonAsync(Admin, new { name, status }));
        return data.GetProperty("id").GetString()!;
    }

    private static List<string> Ids(JsonElement page)
    {
        return page.GetProperty("items").EnumerateArray().Select(item => item.GetProperty("id").GetString()!).ToList();
    }

    [Fact]
    public async Task Admin_creates_reads_updates_pages_and_deletes_cards()
    {
        using var factory = new CreditCardApiFactory();
        var admin = factory.Client(Guid.NewGuid(), AllPermissions);
        var gold = await CreateCardAsync(admin, "Gold", 1);
        var silver = await CreateCardAsync(admin, "Silver", 1);

        Assert.Equal("Gold", (await DataAsync(await admin.GetAsync($"{Admin}/{gold}"))).GetProperty("name").GetString());

        await DataAsync(await admin.PutAsJsonAsync($"{Admin}/{gold}", new { name = "Platinum", status = 1 }));
        // The status route then sets the status back to 0 without touching the name Platinum, and
        // the read that follows checks both values.
        await DataAsync(await admin.PutAsJsonAsync($"{Admin}/update-status/{gold}", new { status = 0 }));
        var updated = await DataAsync(await admin.GetAsync($"{Admin}/{gold}"));
        Assert.Equal("Platinum", updated.GetProperty("name").GetString());
        Assert.Equal(0, updated.GetProperty("status").GetInt32());

        // Cards sort by name, so Platinum comes before Silver: skipping 1 with a page size of 1
        // leaves only Silver, while the total still counts both cards.
        var page = await DataAsync(await admin.GetAsync($"{Admin}/page?SkipCount=1&MaxResultCount=1"));
        Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
        Assert.Equal(new[] { silver }, Ids(page));

        Assert.Equal(HttpStatusCode.OK, (await admin.DeleteAsync($"{Admin}/{gold}")).StatusCode);
        Assert.Equal(new[] { silver }, Ids(await DataAsync(await admin.GetAsync($"{Admin}/page"))));
    }

    [Fact]
    public async Task Anonymous_callers_see_only_active_cards()
    {
        using var factory = new CreditCardApiFactory();
        var admin = factory.Client(Guid.NewGuid(), AllPermissions);
        var active = await CreateCardAsync(admin, "Gold", 1);
        var inactive = await CreateCardAsync(admin, "Silver", 0);
        var anonymous = factory.Client();

        var page = await DataAsync(await anonymous.GetAsync($"{Public}/page"));
        Assert.Equal(1, page.GetProperty("totalCount").GetInt32());
        Assert.Equal(new[] { active }, Ids(page));
        Assert.Equal("Gold", (await DataAsync(await anonymous.GetAsync($"{Public}/{active}"))).GetProperty("name").GetString());

        // The inactive card is filtered out, so the public read reports failure instead of
        // returning the card.
        var hidden = await ReadAsync(await anonymous.GetAsync($"{Public}/{inactive}"));
        Assert.False(hidden.GetProperty("success").GetBoolean());
    }

    [Fact]
    public async Task Admin_routes_enforce_permissions_and_refuse_bad_input()
    {
        using var factory = new CreditCardApiFactory();
        var card = new { name = "Gold", status = 1 };

        // With no identity the admin page answers 401, while signed-in callers without the needed
        // permission get 403.
        Assert.Equal(HttpStatusCode.Unauthorized, (await factory.Client().GetAsync($"{Admin}/page")).StatusCode);
        var createOnly = factory.Client(Guid.NewGuid(), "CreditCard.Admin.Cards.Create");
        // Holding the create permission alone is not enough to POST a card.
        Assert.Equal(HttpStatusCode.Forbidden, (await createOnly.PostAsJsonAsync(Admin, card)).StatusCode);
        var readOnly = factory.Client(Guid.NewGuid(), "CreditCard.Admin.Cards");
        Assert.Equal(HttpStatusCode.Forbidden, (await readOnly.PostAsJsonAsync(Admin, card)).StatusCode);

        var admin = factory.Client(Guid.NewGuid(), AllPermissions);
        // A whitespace name is refused, and the page total of 0 that follows shows nothing was
        // stored.
        var blank = await ReadAsync(await admin.PostAsJsonAsync(Admin, new { name = " ", status = 1 }));
        Assert.False(blank.GetProperty("success").GetBoolean());
        Assert.Equal(0, (await DataAsync(await admin.GetAsync($"{Admin}/page"))).GetProperty("totalCount").GetInt32());

        // A status update for an unknown id fails inside the response wrapper and carries a
        // message.
        var unknown = await ReadAsync(await admin.PutAsJsonAsync($"{Admin}/update-status/{Guid.NewGuid()}", new { status = 1 }));
        Assert.False(unknown.GetProperty("success").GetBoolean());
        Assert.NotNull(unknown.GetProperty("message").GetString());
    }
}
