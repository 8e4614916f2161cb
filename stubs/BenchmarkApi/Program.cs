// Stand-in for the benchmark's web API, which can't be had here: it keeps the uploaded entries in
// memory and prints each one. Start it with --urls http://127.0.0.1:5080 and point the program at it
// with PROPERTY_BENCHMARK_API=http://127.0.0.1:5080.
using System.Collections.Concurrent;
using System.Text.Json;

var app = WebApplication.Create(args);
var entries = new ConcurrentDictionary<int, Dictionary<string, string>>();
int lastId = 0;

app.MapPost("/api/Benchmark/Check", () => Results.Ok());

app.MapPost("/api/Benchmark/NewEntry", (Dictionary<string, string> entry) =>
{
    int id = Interlocked.Increment(ref lastId);
    entries[id] = entry;
    Console.WriteLine($"entry {id}: {JsonSerializer.Serialize(entry)}");
    return Results.Ok();
});

app.MapDelete("/api/PropertyBenchmark/Delete", (int id) => entries.TryRemove(id, out _) ? Results.Ok() : Results.NotFound());

app.Run();
