/*
 * Host startup: registers the SQLite context and header authentication, boots the ABP module tree,
 * creates the database schema if it is missing, then maps controllers behind authentication and
 * authorization.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.CreditCard;
using QuaviNia.XTime.CreditCard.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.AspNetCore.Authentication;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<CreditCardDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
builder.Services.AddAuthentication(HeaderAuthenticationHandler.SchemeName)
    .AddScheme<AuthenticationSchemeOptions, HeaderAuthenticationHandler>(HeaderAuthenticationHandler.SchemeName, null);
await builder.Services.AddApplicationAsync<CreditCardHttpApiModule>();

var app = builder.Build();
await app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().InitializeAsync(app.Services);
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated builds the schema from the model without migrations, and the scope is needed
    // because the context is a scoped service.
    scope.ServiceProvider.GetRequiredService<CreditCardDbContext>().Database.EnsureCreated();
}

app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();
