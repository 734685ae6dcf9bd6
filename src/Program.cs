/*
 * Starts the web host that loads SteamCuringHttpApiModule over SQLite storage.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.SteamCuring;

var builder = WebApplication.CreateBuilder(args);
// Storage comes from the "Default" connection string, which the tests replace with a temporary
// file.
builder.Services.AddDbContext<SteamCuringDbContext>(o => o.UseSqlite(builder.Configuration.GetConnectionString("Default")));
var abpApplication = builder.Services.AddApplication<SteamCuringHttpApiModule>();
var app = builder.Build();
// The modules must be initialized on the built provider before the schema is created and routes
// are mapped.
abpApplication.Initialize(app.Services);
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated builds tables from the model only when they are missing; no migrations run.
    scope.ServiceProvider.GetRequiredService<SteamCuringDbContext>().Database.EnsureCreated();
}
app.MapControllers();
app.Run();
