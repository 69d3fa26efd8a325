// A plain stand-in for the realm management server that the library talks to (the real one, built on
// Keycloak and Kafka, can't be had here). It keeps everything in memory and validates no licence:
// creating a realm always answers 403. Settings: --urls, --Realms a,b, --DownloadDir PATH.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;

namespace RealmServer;

public static class Server
{
    public static void Main(string[] args) => Build(args).Run();

    /// <summary>Builds the stand-in from command-line arguments; tests start it with --urls http://127.0.0.1:0.</summary>
    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        var gate = new SemaphoreSlim(1);
        app.Use(async (c, next) => { await gate.WaitAsync(); try { await next(); } finally { gate.Release(); } });
        var data = new Dictionary<(string Realm, string Kind), List<JsonObject>>();
        var passwords = new Dictionary<string, string?>();
        var links = new Dictionary<string, HashSet<string>>();
        var sessions = new Dictionary<string, (string Realm, string User)>();
        var refreshTokens = new Dictionary<string, (string Realm, string User)>();
        var realms = (app.Configuration["Realms"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries)
            .ToDictionary(r => r.Trim(), r => (string?)null);
        var downloadDir = app.Configuration["DownloadDir"] ?? "client_download";
        var activations = new SortedDictionary<string, JsonObject>();
        var certificates = new SortedDictionary<string, JsonObject>();

        List<JsonObject> Of(string realm, string kind) =>
            data.TryGetValue((realm, kind), out var list) ? list : data[(realm, kind)] = new List<JsonObject>();
        IEnumerable<JsonObject> Entities(string realm, string kind) =>
            data.Where(d => d.Key.Kind == kind && (realm == "" || d.Key.Realm == realm)).SelectMany(d => d.Value);
        string Header(HttpContext c) => c.Request.Headers["Fiware-Service"].ToString();
        string Token(HttpContext c) => c.Request.Headers.Authorization.ToString().Replace("Bearer ", "");
        (string Realm, string User)? Session(HttpContext c) => sessions.TryGetValue(Token(c), out var s) ? s : null;
        string RealmOf(HttpContext c, string kind) => kind == "roles" ? "" : Header(c);
        JsonObject Stored(JsonObject o, string id, string kind)
        {
            o["id"] = id;
            if (kind == "users" && o.Remove("password", out var password)) passwords[id] = password?.ToString();
            return o;
        }

        foreach (var kind in new[] { "groups", "users", "permissions", "policies", "resources", "scopes", "tickets", "roles", "clients" })
        {
            var key = kind == "clients" ? "clientId" : "id";
            app.MapPost(kind, async (HttpContext c) =>
            {
                var o = (await Body(c.Request))!.AsObject();
                var id = kind == "clients" ? o["id"]?.ToString() ?? NewId() : NewId();
                if (kind == "clients") o["secret"] = NewId();
                Of(RealmOf(c, kind), kind).Add(Stored(o, id, kind));
                return Results.Json(o);
            });
            app.MapGet(kind, (HttpContext c) => Results.Json(Of(RealmOf(c, kind), kind).Where(o => Matches(o, c.Request.Query, kind)).Select(o =>
            {
                var shown = o.DeepClone().AsObject();
                foreach (var part in new[] { "resources", "policies", "scopes" })
                    if (kind == "permissions" && c.Request.Query["include" + char.ToUpper(part[0]) + part[1..]] == "false") shown.Remove(part);
                return shown;
            })));
            app.MapGet(kind + "/{id}", (HttpContext c, string id) =>
                Of(RealmOf(c, kind), kind).Find(o => o[key]?.ToString() == id) is { } o ? Results.Json(o) : Missing(kind, id));
            app.MapMethods(kind + "/{id}", new[] { kind == "roles" ? "PATCH" : "PUT" }, async (HttpContext c, string id) =>
            {
                var list = Of(RealmOf(c, kind), kind);
                var i = list.FindIndex(o => o[key]?.ToString() == id);
                if (i < 0) return Missing(kind, id);
                var o = (await Body(c.Request))!.AsObject();
                if (kind == "clients") o["secret"] = list[i]["secret"]?.DeepClone();
                list[i] = Stored(o, list[i]["id"]!.ToString(), kind);
                return Results.Json(o);
            });
            app.MapDelete(kind + "/{id}", (HttpContext c, string id) =>
                Of(RealmOf(c, kind), kind).RemoveAll(o => o[key]?.ToString() == id) > 0 ? Results.Ok() : Missing(kind, id));
        }

        foreach (var (kind, member, add) in new[] { ("groups", "users", "PUT"), ("roles", "users", "PATCH"), ("roles", "groups", "PATCH") })
        {
            HashSet<string>? Members(HttpContext c, string id) => Entities(RealmOf(c, kind), kind).Any(o => o["id"]?.ToString() == id)
                ? links.TryGetValue(id + "/" + member, out var set) ? set : links[id + "/" + member] = new HashSet<string>() : null;
            bool Exists(HttpContext c, string id) => Entities(RealmOf(c, kind), member).Any(o => o["id"]?.ToString() == id);
            var path = kind + "/{id}/" + member;
            app.MapGet(path, (HttpContext c, string id) => Members(c, id) is { } set
                ? Results.Json(Entities(RealmOf(c, kind), member).Where(o => set.Contains(o["id"]!.ToString()))) : Missing(kind, id));
            app.MapMethods(path + "/{memberId}", new[] { add, "DELETE" }, (HttpContext c, string id, string memberId) =>
            {
                if (Members(c, id) is not { } set) return Missing(kind, id);
                if (!Exists(c, memberId)) return Missing(member, memberId);
                if (c.Request.Method == "DELETE") set.Remove(memberId); else set.Add(memberId);
                return Results.Ok();
            });
        }

        app.MapPut("users/{id}/reset-password", (HttpContext c, string id) => SetPassword(c, id, "password"));
        app.MapPut("users/{id}/credentials", (HttpContext c, string id) => SetPassword(c, id, "newPassword"));
        async Task<IResult> SetPassword(HttpContext c, string id, string field)
        {
            if (!Of(Header(c), "users").Any(o => o["id"]?.ToString() == id)) return Missing("users", id);
            passwords[id] = (await Body(c.Request))?[field]?.ToString();
            return Results.Ok();
        }
        app.MapPut("credentials", async (HttpContext c) =>
        {
            if (Session(c) is not { } s) return Results.Text("Not signed in", statusCode: 401);
            var body = await Body(c.Request);
            if (passwords.GetValueOrDefault(s.User) != body?["currentPassword"]?.ToString())
                return Results.Text("The current password is wrong", statusCode: 400);
            passwords[s.User] = body?["newPassword"]?.ToString();
            return Results.Ok();
        });

        app.MapPost("token", async (HttpContext c) =>
        {
            var form = await c.Request.ReadFormAsync();
            var refresh = form["refreshToken"].FirstOrDefault() ?? form["refresh_Token"].FirstOrDefault();
            var user = Of(Header(c), "users").Find(o => o["username"]?.ToString() == form["username"]
                && form["password"].Count > 0 && passwords.GetValueOrDefault(o["id"]!.ToString()) == form["password"]);
            (string Realm, string User) who;
            if (refresh != null && refreshTokens.Remove(refresh, out var known)) who = known;
            else if (user != null) who = (Header(c), user["id"]!.ToString());
            else return Results.Text("Wrong username, password or refresh token", statusCode: 401);
            var (access, renew) = (NewId(), NewId());
            sessions[access] = refreshTokens[renew] = who;
            return Results.Json(new { access_token = access, refresh_token = renew, expires_in = 300, token_type = "Bearer" });
        });
        app.MapPost("logout", (HttpContext c) =>
        {
            sessions.Remove(Token(c));
            return Results.Ok();
        });
        app.MapGet("userinfo", (HttpContext c) =>
            Session(c) is { } s && Of(s.Realm, "users").Find(o => o["id"]?.ToString() == s.User) is { } u
                ? Results.Json(new { sub = s.User, preferred_username = u["username"]?.ToString(), email = u["email"]?.ToString() })
                : Results.Text("Not signed in", statusCode: 401));

        IResult Evaluate(string realm, string user, HashSet<string?>? names)
        {
            var groups = Of(realm, "groups").Select(g => g["id"]!.ToString())
                .Where(g => links.TryGetValue(g + "/users", out var set) && set.Contains(user)).ToHashSet();
            var policies = Of(realm, "policies").Where(p => Ids(p["users"]).Contains(user) || Ids(p["groups"]).Any(groups.Contains))
                .Select(p => p["id"]!.ToString()).ToHashSet();
            var granted = new Dictionary<string, SortedSet<string>>();
            foreach (var permission in Of(realm, "permissions").Where(p => Ids(p["policies"]).Any(policies.Contains)))
                foreach (var resource in Ids(permission["resources"]))
                    (granted.TryGetValue(resource, out var set) ? set : granted[resource] = new SortedSet<string>()).UnionWith(Ids(permission["scopes"]));
            return Results.Json(Of(realm, "resources")
                .Where(r => granted.ContainsKey(r["id"]!.ToString()) && (names == null || names.Contains(r["name"]?.ToString())))
                .Select(r => new { rsid = r["id"]!.ToString(), rsname = r["name"]?.ToString(), scopes = granted[r["id"]!.ToString()] }));
        }
        app.MapGet("users/{id}/permissions", async (HttpContext c, string id) =>
        {
            if (!Of(Header(c), "users").Any(o => o["id"]?.ToString() == id)) return Missing("users", id);
            var query = c.Request.Query["resources"].FirstOrDefault();
            return Evaluate(Header(c), id, query != null ? query.Split(',').ToHashSet<string?>() : Names(await Body(c.Request)));
        });
        app.MapPost("permissions/evaluate", async (HttpContext c) => Session(c) is { } s
            ? Evaluate(s.Realm, s.User, Names((await Body(c.Request))?["resources"]))
            : Results.Text("Not signed in", statusCode: 401));

        app.MapPost("realms", () => Results.Text("No valid licence is installed: a realm can't be created.", statusCode: 403));
        app.MapGet("realms", () => Results.Json(realms.Select(r => new { name = r.Key, authorizationMode = r.Value })));
        app.MapGet("realms/{name}", (string name) =>
            realms.TryGetValue(name, out var mode) ? Results.Json(new { name, authorizationMode = mode }) : Missing("realms", name));
        app.MapDelete("realms/{name}", (string name) => realms.Remove(name) ? Results.Ok() : Missing("realms", name));
        app.MapPut("realms/authorization", async (HttpContext c) =>
        {
            var body = await Body(c.Request);
            var name = body?["realm"]?.ToString() ?? "";
            if (!realms.ContainsKey(name)) return Missing("realms", name);
            realms[name] = body?["authorizationMode"]?.ToString();
            return Results.Ok();
        });
        app.MapPost("realms/roles", () =>
        {
            foreach (var name in realms.Keys.SelectMany(r => new[] { r + "-admin", r + "-guest" }))
                if (!Of("", "roles").Any(o => o["name"]?.ToString() == name))
                    Of("", "roles").Add(new JsonObject { ["id"] = NewId(), ["name"] = name });
            return Results.Ok();
        });

        app.MapGet("activation/all", () => Results.Json(activations.Values));
        app.MapPost("activation/all", async (HttpContext c) =>
        {
            var file = (await c.Request.ReadFormAsync()).Files["activationFile"];
            JsonNode? json;
            try { json = file == null ? null : JsonNode.Parse(file.OpenReadStream()); } catch (System.Text.Json.JsonException) { json = null; }
            if (json is not JsonObject o || o["license"] == null || o["nonce"] == null)
                return Results.Text("An activation file is JSON holding license and nonce", statusCode: 400);
            activations[file!.FileName] = new JsonObject { ["fileName"] = file.FileName, ["license"] = o["license"]!.ToString(), ["nonce"] = o["nonce"]!.ToString() };
            return Results.Json(activations.Values);
        });
        app.MapPost("certificate", async (HttpContext c) =>
        {
            var file = (await c.Request.ReadFormAsync()).Files["x509File"];
            X509Certificate2? cert = null;
            if (file != null)
                try
                {
                    using var bytes = new MemoryStream();
                    await file.CopyToAsync(bytes);
                    cert = X509CertificateLoader.LoadCertificate(bytes.ToArray());
                }
                catch (CryptographicException) { }
            if (cert == null) return Results.Text("Not an X.509 certificate", statusCode: 400);
            return Results.Json(certificates[file!.FileName] = new JsonObject
            {
                ["fileName"] = file.FileName, ["subject"] = cert.Subject, ["thumbprint"] = cert.Thumbprint, ["notAfter"] = new DateTimeOffset(cert.NotAfter),
            });
        });
        app.MapGet("certificate/all", () => Results.Json(certificates.Values));
        foreach (var (path, files) in new[] { ("activation", activations), ("certificate", certificates) })
        {
            app.MapGet(path + "/{fileName}", (string fileName) =>
                files.TryGetValue(fileName, out var o) ? Results.Json(o) : Missing(path, fileName));
            app.MapDelete(path + "/{fileName}", (string fileName) =>
                files.Remove(fileName, out var o) ? Results.Json(o) : Missing(path, fileName));
        }

        app.MapGet("download/all", (string? fileName) => Results.Json(!Directory.Exists(downloadDir) ? [] :
            Directory.GetFiles(downloadDir).Order().Where(f => Path.GetFileName(f).Contains(fileName ?? ""))
                .Select(f => new { fileName = Path.GetFileName(f), content = File.ReadAllText(f) })));
        app.MapGet("download/{fileName}", (string fileName) => File.Exists(Path.Combine(downloadDir, fileName))
            ? Results.File(File.ReadAllBytes(Path.Combine(downloadDir, fileName)), "application/octet-stream", fileName)
            : Missing("download", fileName));

        app.MapGet("hardwareId", () => Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))));
        app.MapGet("validation", () => Results.Json(new
        {
            realms = realms.Keys, roles = Of("", "roles").Select(o => o["name"]?.ToString()),
            activationFiles = activations.Keys, certificates = certificates.Keys,
        }));
        app.MapGet("serverinfo", () => Results.Json(new { version = typeof(Server).Assembly.GetName().Version?.ToString(), realms = realms.Count }));
        return app;
    }

    static string NewId() => Guid.NewGuid().ToString();

    static IResult Missing(string kind, string id) => Results.Text($"No {kind} entry '{id}'", statusCode: 404);

    static async Task<JsonNode?> Body(HttpRequest request)
    {
        var text = await new StreamReader(request.Body).ReadToEndAsync();
        return text.Length == 0 ? null : JsonNode.Parse(text);
    }

    static IEnumerable<string> Ids(JsonNode? list) => list is JsonArray a ? a.Select(x => x!.ToString()) : [];

    static HashSet<string?>? Names(JsonNode? list) => list is JsonArray a ? a.Select(x => x?["name"]?.ToString()).ToHashSet() : null;

    static bool Matches(JsonObject o, IQueryCollection query, string kind) => new[] { "type", "name", "owner" }
        .All(f => string.IsNullOrEmpty(query[f]) || o[f == "name" && kind == "users" ? "username" : f]?.ToString() == query[f]);
}
