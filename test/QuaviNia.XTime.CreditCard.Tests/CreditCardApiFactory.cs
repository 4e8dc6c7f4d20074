using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;

namespace QuaviNia.XTime.CreditCard.Tests;

/// <summary>
/// The real program in-process, on a database file of its own.
/// </summary>
public class CreditCardApiFactory : WebApplicationFactory<Program>
{
    private readonly string _databasePath = Path.Combine(Path.GetTempPath(), $"credit-card-test-{Guid.NewGuid()}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={_databasePath}");
    }

    /// <summary>
    /// A client signed in through the stand-in headers; no user id leaves it anonymous.
    /// </summary>
    public HttpClient Client(Guid? userId = null, string permissions = "")
    {
        var client = CreateClient();
        if (userId != null)
        {
            client.DefaultRequestHeaders.Add("X-User-Id", userId.ToString());
            client.DefaultRequestHeaders.Add("X-User-Permissions", permissions);
        }

        return client;
    }

    public static async Task<JsonElement> ReadAsync(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    /// <summary>
    /// Reads a card route's answer and returns its data, failing the test unless it is a success.
    /// </summary>
    public static async Task<JsonElement> DataAsync(HttpResponseMessage response)
    {
        var body = await ReadAsync(response);
        Assert.True(body.GetProperty("success").GetBoolean(), body.ToString());
        return body.GetProperty("data");
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        SqliteConnection.ClearAllPools();
        File.Delete(_databasePath);
    }
}
