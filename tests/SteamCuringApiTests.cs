/*
 * Runs each job over HTTP on the started host and a fresh SQLite file.
 */
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Zalvotia.Ics.SteamCuring.Tests;

public class SteamCuringApiTests
{
    [Fact]
    public async Task Jobs()
    {
        // A new temporary file per run gives EnsureCreated an empty database, so no rows carry
        // over.
        using var factory = new WebApplicationFactory<Program>().WithWebHostBuilder(b =>
            b.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()));
        // The single id keys a client, a beam record and a record, so one path segment reaches
        // each table.
        Guid id = Guid.NewGuid(), device = Guid.NewGuid(), part = Guid.NewGuid(), beam = Guid.NewGuid();
        var db = factory.Services.CreateScope().ServiceProvider.GetRequiredService<SteamCuringDbContext>();
        db.Clients.Add(new() { Id = id });
        db.BeamRecords.Add(new() { Id = id, BeamId = beam });
        // The second record keeps the default CreationTime and so is older than the first; the
        // third is stored under the client id part.
        db.Records.AddRange(new() { Id = id, ClientId = device, ComponentId = part, Temperature = 41, CreationTime = DateTime.Now },
            new() { ClientId = device, ComponentId = part, Temperature = 40 }, new() { ClientId = part, Temperature = 50 });
        await db.SaveChangesAsync();
        var http = factory.CreateClient(new() { BaseAddress = new("http://localhost/api/ics/steam-curing/clients/") });
        // Each row gives the method, the path, an optional JSON body and a regex for the body,
        // where null means the call must fail. The client page expects totalCount 2 (seeded plus
        // created) and one item. The record page expects 3 in total and one item after skipping 2.
        // The cache list must hold 41 and 50 but not the older 40.
        foreach (var (method, path, body, expected) in new (string, string, object, string)[]
        {
            ("POST", "client", new { name = "Kiln C" }, "Kiln C"),
            ("PUT", $"client/{id}", new { name = "Kiln B" }, "Kiln B"),
            ("POST", $"client/bind-component?id={id}", new { componentId = part }, $"{part}"),
            ("GET", $"client/{id}", null, $"B\",\"componentId\":\"{part}"),
            ("GET", "client?MaxResultCount=1", null, """2,"items":\[{[^{]*}]"""),
            ("GET", "client/all", null, "Kiln B.*Kiln C|Kiln C.*Kiln B"),
            ("DELETE", $"client/{id}", null, ""),
            ("GET", $"client/{id}", null, null),
            ("GET", $"record/{id}", null, ":41,"),
            ("GET", "record?SkipCount=2", null, """3,"items":\[{[^{]*}]"""),
            ("GET", "record/cache-list", null, "^(?!.*:40,)(?=.*:41,).*:50,"),
            ("GET", $"record/cache?clientId={device}", null, ":41,"),
            ("GET", $"record/cache?clientId={id}", null, null),
            ("GET", $"record/list-by-component-id/{part}", null, "^(?!.*clientId).*:40,.*:41,"),
            ("GET", $"beam-record/{id}", null, $"{beam}"),
            ("GET", "beam-record", null, "\"totalCount\":1"),
            ("GET", $"beam-record/by-beamId/{beam}", null, $"{id}"),
            ("GET", $"beam-record/by-beamId/{id}", null, null),
        })
        {
            // A null body sends no content at all.
            var response = await http.SendAsync(new(new(method), path) { Content = body == null ? null : JsonContent.Create(body) });
            // Success must match exactly the rows that have an expected pattern.
            Assert.True(response.IsSuccessStatusCode == (expected != null), path);
            // For failing rows the empty pattern matches any body.
            Assert.Matches(expected ?? "", await response.Content.ReadAsStringAsync());
        }
    }
}
