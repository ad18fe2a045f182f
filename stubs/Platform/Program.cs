// Stand-in for the regional wage-supervision platform's open API, an outside server that is not part
// of this repository. It checks each call's token and sign against the apps in its settings, decrypts
// the AES request body, keeps what it is sent in memory per app (one project per app), assigns the
// platform's numbers and answers as the platform does. It also serves wwwroot, standing in for the
// larger platform's file store from which photos and contract pictures are downloaded.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var apps = builder.Configuration.GetSection("Apps").Get<Dictionary<string, string>>() ?? new Dictionary<string, string>();
var projects = new ConcurrentDictionary<string, Project>();
var json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

app.UseStaticFiles();

void Map(string path, Func<Project, JsonObject, JsonNode> handle)
{
    app.MapPost(path, (JsonObject body) =>
    {
        JsonNode payload = null;
        JsonObject answer;
        var token = Text(body, "token");
        if (token == null || !apps.TryGetValue(token, out var secret))
        {
            answer = Answer(401, "unknown token", null);
        }
        else if (Text(body, "sign") != Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(token + secret + Text(body, "code") + Text(body, "date")))))
        {
            answer = Answer(401, "sign does not match", null);
        }
        else if (!TryDecrypt(Text(body, "requestJson"), secret + token.Substring(0, Math.Min(8, token.Length)), out payload))
        {
            answer = Answer(400, "requestJson cannot be decrypted", null);
        }
        else
        {
            var project = projects.GetOrAdd(token, _ => new Project());
            lock (project)
            {
                try
                {
                    answer = Answer(200, "success", handle(project, payload as JsonObject ?? new JsonObject()));
                }
                catch (Refusal refusal)
                {
                    answer = Answer(400, refusal.Message, null);
                }
            }
        }
        app.Logger.LogInformation("{Path} payload: {Payload} answer: {Answer}", path, payload?.ToJsonString(json), answer.ToJsonString(json));
        return Results.Content(answer.ToJsonString(json), "application/json");
    });
}

Map("/openapi/projectCorpInfo/add", (p, data) =>
{
    Need(data, "corpCode", "corpName");
    var corp = Find(p.Corps, data, "corpCode");
    if (corp == null)
    {
        p.Corps.Add(corp = new JsonObject { ["id"] = p.Next("C") });
    }
    Merge(corp, data);
    if (!p.Teams.Any(team => Matches(team, data, "corpCode") && Text(team, "teamType") == "2"))
    {
        p.Teams.Add(new JsonObject { ["teamNo"] = p.Next("T"), ["corpCode"] = Text(data, "corpCode"), ["teamName"] = Text(data, "corpName") + "管理班组", ["teamType"] = 2 });
    }
    return Text(corp, "id");
});

Map("/corpBankInfo/projectCorpInfoBankInfos/queryPageList", (p, data) => Page(data, p.Banks));
Map("/corpBankInfo/projectCorpInfoBankInfos/addCorpInfoBankInfo", (p, data) =>
{
    Need(data, "bankCode", "bankName", "bankNumber");
    if (Find(p.Banks, data, "bankNumber") != null) throw new Refusal($"bankNumber {Text(data, "bankNumber")} already exists");
    return Add(p, p.Banks, data, "bankNo", "B").DeepClone();
});
Map("/corpBankInfo/projectCorpInfoBankInfos/editCorpInfoBankInfo", (p, data) =>
    Merge(Find(p.Banks, data, "bankNo") ?? throw new Refusal($"unknown bankNo {Text(data, "bankNo")}"), data).DeepClone());

Map("/openapi/projectTeamMaster/list", (p, data) => Page(data, p.Teams.Where(team => Matches(team, data, "teamNo", "teamType"))));
Map("/openapi/projectTeamMaster/add", (p, data) =>
{
    Need(data, "corpCode", "teamName");
    return Text(Add(p, p.Teams, data, "teamNo", "T"), "teamNo");
});
Map("/openapi/projectTeamMaster/edit", (p, data) =>
    Text(Merge(Find(p.Teams, data, "teamNo") ?? throw new Refusal($"unknown teamNo {Text(data, "teamNo")}"), data), "teamNo"));

Map("/worker/workerBasicInfo/queryWorkerBasicInfo", (p, data) =>
    (Find(p.Workers, data, "idCardNumber") ?? Find(p.Workers, data, "workerNo"))?.DeepClone());
Map("/worker/workerBasicInfo/uploadWorkerInfo", (p, data) =>
{
    Need(data, "workerName", "idCardNumber");
    var worker = Find(p.Workers, data, "idCardNumber");
    if (worker == null)
    {
        p.Workers.Add(worker = new JsonObject { ["workerNo"] = p.Next("P") });
    }
    Merge(worker, data);
    return Text(worker, "workerNo");
});

Map("/openapi/projectWorker/list", (p, data) => Page(data, p.ProjectWorkers.Where(worker => Matches(worker, data, "idCardNumber", "teamNo"))));
Map("/openapi/projectWorker/add", (p, data) =>
{
    Need(data, "teamNo", "idCardNumber");
    if (Find(p.Teams, data, "teamNo") == null) throw new Refusal($"unknown teamNo {Text(data, "teamNo")}");
    if (Find(p.Workers, data, "idCardNumber") == null) throw new Refusal($"worker {Text(data, "idCardNumber")} has no basic info uploaded");
    if (p.ProjectWorkers.Any(worker => Matches(worker, data, "teamNo", "idCardNumber"))) throw new Refusal($"worker {Text(data, "idCardNumber")} is already on team {Text(data, "teamNo")}");
    var projectWorker = Add(p, p.ProjectWorkers, data, "id", "W");
    projectWorker["status"] ??= 1;
    return Text(projectWorker, "id");
});
Map("/openapi/projectWorker/edit", (p, data) =>
{
    Need(data, "corpCode", "idCardNumber");
    var projectWorker = p.ProjectWorkers.FirstOrDefault(worker => Matches(worker, data, "corpCode", "idCardNumber"))
        ?? throw new Refusal($"worker {Text(data, "idCardNumber")} of {Text(data, "corpCode")} is not on the project");
    return Text(Merge(projectWorker, data), "id");
});

Map("/openapi/projectWorkerContract/list", (p, data) => Page(data, p.Contracts.Where(contract => Matches(contract, data, "corpCode", "idCardNumber"))));
Map("/openapi/projectWorkerContract/add", (p, data) =>
{
    Need(data, "idCardNumber");
    if (Find(p.ProjectWorkers, data, "idCardNumber") == null) throw new Refusal($"worker {Text(data, "idCardNumber")} is not on the project");
    return Text(Add(p, p.Contracts, data, "id", "K"), "id");
});

Map("/openapi/projectPayroll/addProjectPayroll", (p, data) =>
{
    Need(data, "teamNo", "payMonth");
    if (Find(p.Teams, data, "teamNo") == null) throw new Refusal($"unknown teamNo {Text(data, "teamNo")}");
    var lines = (data["detailList"] as JsonArray)?.OfType<JsonObject>().ToList();
    if (lines == null || lines.Count == 0) throw new Refusal("detailList is required");
    foreach (var line in lines)
    {
        if (Find(p.ProjectWorkers, line, "idCardNumber") == null) throw new Refusal($"payroll line {Text(line, "idCardNumber")} is not a worker of the project");
    }
    return Text(Add(p, p.Payrolls, data, "payRollNo", "R"), "payRollNo");
});

app.Run();

static string Text(JsonObject item, string name)
{
    var value = item[name]?.ToString();
    return string.IsNullOrWhiteSpace(value) ? null : value;
}

static void Need(JsonObject data, params string[] names)
{
    var missing = names.Where(name => Text(data, name) == null).ToList();
    if (missing.Count > 0) throw new Refusal($"{string.Join(", ", missing)} required");
}

static bool Matches(JsonObject item, JsonObject query, params string[] names)
{
    return names.All(name => Text(query, name) == null || string.Equals(Text(item, name), Text(query, name), StringComparison.OrdinalIgnoreCase));
}

static JsonObject Find(List<JsonObject> items, JsonObject query, string name)
{
    return Text(query, name) == null ? null : items.FirstOrDefault(item => Matches(item, query, name));
}

static JsonObject Merge(JsonObject target, JsonObject data)
{
    foreach (var (name, value) in data)
    {
        target[name] = value?.DeepClone();
    }
    return target;
}

/// <summary>
/// Stores a copy of what was sent under the next platform number of its kind.
/// </summary>
static JsonObject Add(Project project, List<JsonObject> items, JsonObject data, string numberName, string prefix)
{
    var item = Merge(new JsonObject(), data);
    item[numberName] = project.Next(prefix);
    items.Add(item);
    return item;
}

static JsonObject Page(JsonObject query, IEnumerable<JsonObject> items)
{
    var all = items.ToList();
    var index = Math.Max(1, (int?)query["pageIndex"] ?? 1);
    var size = Math.Max(1, (int?)query["pageSize"] ?? 10);
    return new JsonObject
    {
        ["totalCount"] = all.Count,
        ["pageIndex"] = index,
        ["pageSize"] = size,
        ["rows"] = new JsonArray(all.Skip((index - 1) * size).Take(size).Select(item => (JsonNode)item.DeepClone()).ToArray())
    };
}

static JsonObject Answer(int code, string message, JsonNode result)
{
    return new JsonObject
    {
        ["code"] = code,
        ["success"] = code == 200,
        ["message"] = message,
        ["result"] = result,
        ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
    };
}

static bool TryDecrypt(string requestJson, string key, out JsonNode payload)
{
    payload = null;
    try
    {
        using var aes = Aes.Create();
        aes.Key = Encoding.UTF8.GetBytes(key);
        var plain = aes.DecryptCbc(Convert.FromBase64String(requestJson), aes.Key, PaddingMode.PKCS7);
        payload = JsonNode.Parse(plain);
        return true;
    }
    catch (Exception)
    {
        return false;
    }
}

/// <summary>
/// What the platform holds for one app.
/// </summary>
class Project
{
    private readonly Dictionary<string, int> _numbers = new Dictionary<string, int>();

    public List<JsonObject> Corps { get; } = new List<JsonObject>();
    public List<JsonObject> Banks { get; } = new List<JsonObject>();
    public List<JsonObject> Teams { get; } = new List<JsonObject>();
    public List<JsonObject> Workers { get; } = new List<JsonObject>();
    public List<JsonObject> ProjectWorkers { get; } = new List<JsonObject>();
    public List<JsonObject> Contracts { get; } = new List<JsonObject>();
    public List<JsonObject> Payrolls { get; } = new List<JsonObject>();

    /// <summary>
    /// The next platform number of a kind, such as T000003 for the third team.
    /// </summary>
    public string Next(string prefix)
    {
        _numbers[prefix] = _numbers.GetValueOrDefault(prefix) + 1;
        return $"{prefix}{_numbers[prefix]:D6}";
    }
}

/// <summary>
/// A call the platform refuses, with the reason.
/// </summary>
class Refusal : Exception
{
    public Refusal(string message) : base(message)
    {
    }
}

public partial class Program
{
}
