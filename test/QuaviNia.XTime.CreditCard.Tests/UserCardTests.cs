/*
 * Exercises the user-card routes end to end, each test on a new factory and so an empty database
 * of its own. Admin clients carry card permissions and name any user id, while app clients act for
 * their own signed-in id. Each test creates a credit card first, because user cards refer to one.
 */
using System.Net;
using System.Net.Http.Json;
using static QuaviNia.XTime.CreditCard.Tests.CreditCardApiFactory;

namespace QuaviNia.XTime.CreditCard.Tests;

public class UserCardTests
{
    private const string AdminUserCards = "/api/credit-card/admin/user-cards";
    private const string AppUserCards = "/api/credit-card/app/user-cards";

    /// <summary>
    /// Posts the input and returns the new record's id string; DataAsync fails the test unless the
    /// answer reports success.
    /// </summary>
    private static async Task<string> CreateAsync(HttpClient client, string url, object input)
    {
        return (await DataAsync(await client.PostAsJsonAsync(url, input))).GetProperty("id").GetString()!;
    }

    /// <summary>
    /// Each call signs in a new random user id that carries the three admin card permissions
    /// listed.
    /// </summary>
    private static HttpClient Admin(CreditCardApiFactory factory)
    {
        return factory.Client(Guid.NewGuid(),
            "CreditCard.Admin.Cards,CreditCard.Admin.Cards.Create,CreditCard.Admin.Cards.Update");
    }

    [Fact]
    public async Task Admin_creates_selects_activates_and_pages_user_cards()
    {
        using var factory = new CreditCardApiFactory();
        var admin = Admin(factory);
        var cardId = await CreateAsync(admin, "/api/credit-card/admin/credit-cards", new { name = "Gold", status = 1 });
        var userId = Guid.NewGuid();

        var id = await CreateAsync(admin, AdminUserCards, new { userId, cardId });
        var created = await DataAsync(await admin.GetAsync($"{AdminUserCards}/{id}"));
        Assert.Equal(userId, created.GetProperty("userId").GetGuid());
        Assert.Equal(0, created.GetProperty("status").GetInt32());

        // The page then shows status 1, and its total of 1 shows it holds only this one record.
        await DataAsync(await admin.PutAsJsonAsync($"{AdminUserCards}/update-status/{id}", new { status = 1 }));
        var page = await DataAsync(await admin.GetAsync($"{AdminUserCards}/page"));
        Assert.Equal(1, page.GetProperty("totalCount").GetInt32());
        Assert.Equal(1, page.GetProperty("items")[0].GetProperty("status").GetInt32());
    }

    [Fact]
    public async Task Each_user_sees_only_their_own_user_cards()
    {
        using var factory = new CreditCardApiFactory();
        var cardId = await CreateAsync(Admin(factory), "/api/credit-card/admin/credit-cards", new { name = "Gold", status = 1 });
        var alice = factory.Client(Guid.NewGuid());
        var bob = factory.Client(Guid.NewGuid());
        // No userId is sent here, so ownership has to come from the signed-in caller.
        var aliceCard = await CreateAsync(alice, AppUserCards, new { cardId });
        var bobCard = await CreateAsync(bob, AppUserCards, new { cardId });

        var alicePage = await DataAsync(await alice.GetAsync($"{AppUserCards}/page"));
        Assert.Equal(aliceCard, Assert.Single(alicePage.GetProperty("items").EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(bobCard, (await DataAsync(await bob.GetAsync($"{AppUserCards}/{bobCard}"))).GetProperty("id").GetString());

        // Another user's card comes back as a body whose success is false, not as an error status,
        // since ReadAsync would fail the test on a non-success code.
        var foreign = await ReadAsync(await alice.GetAsync($"{AppUserCards}/{bobCard}"));
        Assert.False(foreign.GetProperty("success").GetBoolean());
    }

    [Fact]
    public async Task User_cards_need_sign_in_and_a_known_card_an_active_one_for_users()
    {
        using var factory = new CreditCardApiFactory();
        var admin = Admin(factory);
        var inactiveCard = await CreateAsync(admin, "/api/credit-card/admin/credit-cards", new { name = "Gold", status = 0 });
        // A card id that was never created is refused through the admin route too.
        var unknown = await ReadAsync(await admin.PostAsJsonAsync(AdminUserCards, new { userId = Guid.NewGuid(), cardId = Guid.NewGuid() }));
        Assert.False(unknown.GetProperty("success").GetBoolean());
        var user = factory.Client(Guid.NewGuid());

        Assert.Equal(HttpStatusCode.Unauthorized, (await factory.Client().GetAsync($"{AppUserCards}/page")).StatusCode);
        // Users are refused both an existing card with status 0 and a random unknown id.
        foreach (var cardId in new[] { inactiveCard, Guid.NewGuid().ToString() })
        {
            var refused = await ReadAsync(await user.PostAsJsonAsync(AppUserCards, new { cardId }));
            Assert.False(refused.GetProperty("success").GetBoolean());
        }

        // Neither refused post created anything, so the user's page stays empty.
        Assert.Equal(0, (await DataAsync(await user.GetAsync($"{AppUserCards}/page"))).GetProperty("totalCount").GetInt32());
    }
}
