// The host's part: builds services as the larger platform does, joins the provider, and runs the push
// named on the command line with the auth and requests of a JSON input.
// dotnet run --project example -- project|personnel|salary <input.json>
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using VelraTro.CAP;
using VelraTro.Security.Model.Labor;
using VelraTro.Security.Upstream.Abstractions.Model;

if (args.Length != 2 || !File.Exists(args[1]))
{
    Console.Error.WriteLine("usage: project|personnel|salary <input.json>");
    return 2;
}

var builder = WebApplication.CreateBuilder();
builder.Logging.AddFilter("System.Net.Http", LogLevel.Warning);
builder.Services.AddQianNanRealNameService();
builder.Services.AddSingleton<ICapPublisher, ConsoleCapPublisher>();
using var app = builder.Build();

var input = JObject.Parse(File.ReadAllText(args[1]));
var auth = input["auth"].ToObject<AuthInfo>();
var requests = input["requests"];
var service = app.Services.GetRequiredService<BaseRealNameService>();
bool result;
switch (args[0])
{
    case "project": result = await service.PushProjectAsync(requests.ToObject<List<PushProjectRequest>>(), auth); break;
    case "personnel": result = await service.PushPersonnelAsync(requests.ToObject<List<PushPersonnelRequest>>(), auth); break;
    case "salary": result = await service.PushSalaryAsync(requests.ToObject<List<PushSalaryRequest>>(), auth); break;
    default: Console.Error.WriteLine("usage: project|personnel|salary <input.json>"); return 2;
}
Console.WriteLine($"result: {result}");
return 0;

/// <summary>
/// Prints each message the provider publishes (the write-back of platform ids) as JSON.
/// </summary>
class ConsoleCapPublisher : ICapPublisher
{
    public Task PublishAsync<T>(string name, T contentObj, CancellationToken cancellationToken = default)
    {
        Console.WriteLine(JsonConvert.SerializeObject(new { name, content = contentObj }, Formatting.Indented));
        return Task.CompletedTask;
    }
}
