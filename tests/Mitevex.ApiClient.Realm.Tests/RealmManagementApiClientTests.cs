/*
 * Runs RealmManagementApiClient end to end against an in-process web app that is built and started
 * for each test on a loopback port the OS picks, with realms "demo" and "spare" and a temporary
 * download directory. InitializeAsync starts the server, records its base URL and gives that URL
 * and one shared HttpClient to the client; DisposeAsync stops the server and removes the
 * directory. Because the client and the raw requests share that HttpClient, the bearer header set
 * by SignIn applies to every later call. The helpers at the end create an entity, then list it by
 * name to return its id.
 */
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Mitevex.ApiClient.Realm;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Mitevex.ApiClient.Realm.Tests;

/// <summary>Each test runs RealmManagementApiClient against a fresh stand-in server from stubs/ on a free loopback port.</summary>
public sealed class RealmManagementApiClientTests : IAsyncLifetime
{
    /// <summary>
    /// Matches the first name in the --Realms list passed at startup; most calls target it, and
    /// "spare" is used to show that data stays in its own realm.
    /// </summary>
    const string Realm = "demo";
    /// <summary>
    /// CreateTempSubdirectory gives each test instance its own uniquely named directory, so files
    /// written by one download test are never seen by another.
    /// </summary>
    readonly string downloads = Directory.CreateTempSubdirectory().FullName;
    /// <summary>
    /// The same instance backs the generated client and the direct GetStringAsync checks, so
    /// DefaultRequestHeaders.Authorization set here authenticates both.
    /// </summary>
    readonly HttpClient http = new();
    /// <summary>
    /// Assigned in InitializeAsync, which xUnit awaits before each test, so the null-forgiving
    /// placeholders are never read as null.
    /// </summary>
    WebApplication server = null!;
    RealmManagementApiClient client = null!;
    string url = "";

    public async Task InitializeAsync()
    {
        // Port 0 lets the OS choose a free port, so the real address is only known after
        // StartAsync; that is why url is read from server.Urls afterwards.
        server = RealmServer.Server.Build(["--urls", "http://127.0.0.1:0", "--Realms", "demo,spare", "--DownloadDir", downloads]);
        await server.StartAsync();
        // The trailing slash lets relative paths such as "roles?name=auditor" be appended directly
        // to form request URLs.
        url = server.Urls.First() + "/";
        client = new RealmManagementApiClient(url, http);
    }

    public async Task DisposeAsync()
    {
        await server.DisposeAsync();
        // The recursive flag also removes any files the tests wrote into the directory.
        Directory.Delete(downloads, true);
    }

    [Fact]
    public async Task ActivationFilesAreUploadedListedReadAndDeleted()
    {
        // The upload answer lists the entries that were stored, and the nonce comes from the
        // uploaded JSON body.
        var stored = await client.ActivationAllPOSTAsync(Upload("site.json", "{\"license\":\"L-1\",\"nonce\":\"n-1\"}"));
        Assert.Equal("n-1", Assert.Single(stored).Nonce);
        Assert.Equal("site.json", Assert.Single(await client.ActivationAllGETAsync()).FileName);
        Assert.Equal("L-1", (await client.ActivationGETAsync("site.json")).License);
        // Delete answers with the removed entry, so its nonce is checked before the listing
        // confirms nothing is left.
        Assert.Equal("n-1", (await client.ActivationDELETEAsync("site.json")).Nonce);
        Assert.Empty(await client.ActivationAllGETAsync());
    }

    [Fact]
    public async Task CertificatesAreUploadedListedReadAndDeleted()
    {
        // A fresh self-signed certificate, valid for 30 days from now, makes the thumbprint check
        // below prove the server parsed this exact PEM.
        using var key = RSA.Create(2048);
        using var certificate = new CertificateRequest("CN=realm-test", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.UtcNow, DateTimeOffset.UtcNow.AddDays(30));
        Assert.Equal(certificate.Thumbprint, (await client.CertificatePOSTAsync(Upload("realm.pem", certificate.ExportCertificatePem()))).Thumbprint);
        Assert.Equal("realm.pem", Assert.Single(await client.CertificateAllAsync()).FileName);
        Assert.Equal("CN=realm-test", (await client.CertificateGETAsync("realm.pem")).Subject);
        // The delete result is not checked; the empty listing that follows is the proof.
        await client.CertificateDELETEAsync("realm.pem");
        Assert.Empty(await client.CertificateAllAsync());
    }

    [Fact]
    public async Task DownloadsReadAllFilesOrThoseMatchingTheName()
    {
        // Written straight into the directory the server was given through --DownloadDir.
        File.WriteAllText(Path.Combine(downloads, "agent.conf"), "port=1");
        File.WriteAllText(Path.Combine(downloads, "readme.txt"), "hello");
        // An empty name returns every file; Assert.Equal compares sequences in order, so
        // agent.conf must come before readme.txt.
        Assert.Equal(["agent.conf", "readme.txt"], (await client.DownloadAllAsync("")).Select(f => f.FileName));
        // The name "agent" selects only agent.conf, and its text is returned as Content.
        Assert.Equal("port=1", Assert.Single(await client.DownloadAllAsync("agent")).Content);
        // Only checks that the download call completes without throwing.
        await client.DownloadAsync("readme.txt");
    }

    [Fact]
    public async Task AgentClientsAreCreatedReadAndUpdated()
    {
        var created = await client.CreateAgentClientAsync(Realm, new ClientDto { Id = "c-1", ClientId = "agent" });
        Assert.Equal("c-1", created.Id);
        // The client is found by its current ClientId "agent" and renamed; the ClientDto sets
        // neither Id nor Secret.
        await client.UpdateAgentClientAsync(Realm, "agent", new ClientDto { ClientId = "agent-2" });
        var read = await client.GetAgentClientAsync(Realm, "agent-2");
        // Id and Secret must survive the rename unchanged, so the update leaves fields it was not
        // given alone.
        Assert.Equal(("c-1", created.Secret), (read.Id, read.Secret));
    }

    [Fact]
    public async Task HardwareIdServerInfoAndValidationAnswer()
    {
        // These two calls only have to succeed.
        await client.HardwareIdAsync();
        await client.GetServerInfoAsync();
        await client.ActivationAllPOSTAsync(Upload("site.json", "{\"license\":\"L\",\"nonce\":\"n\"}"));
        var validation = await client.ValidationAsync();
        // The validation answer is a JSON object; the casts throw if "realms" or "activationFiles"
        // is not an array.
        Assert.Equal(["demo", "spare"], ((JArray)validation["realms"]).Values<string>());
        Assert.Equal(["site.json"], ((JArray)validation["activationFiles"]).Values<string>());
    }

    [Fact]
    public async Task CreatingARealmIsRefusedWithoutALicence()
    {
        // No activation file is uploaded in this test, so realm creation answers 403, which the
        // client raises as ApiException.
        var refused = await Assert.ThrowsAsync<ApiException>(() => client.CreateRealmAsync(new RealmCreationRequest { Name = "new" }));
        Assert.Equal(403, refused.StatusCode);
        // Confirms the refused request created nothing.
        Assert.DoesNotContain(await client.GetAllRealmsAsync(), r => r.Name == "new");
    }

    [Fact]
    public async Task RealmsAreListedReadChangedGivenRolesAndDeleted()
    {
        Assert.Equal(["demo", "spare"], (await client.GetAllRealmsAsync()).Select(r => r.Name));
        await client.ChangeRealmAuthorizationModeTaskAsync(new ChangeAuthorizationRequest { Realm = "spare", AuthorizationMode = "Decision" });
        Assert.Equal("Decision", (await client.GetRealmAsync("spare")).AuthorizationMode);
        // Called twice so that the exact list of four roles below (admin and guest for each of the
        // two realms) shows the second call adds no duplicates.
        await client.AssignRolesAsync();
        await client.AssignRolesAsync();
        Assert.Equal(["demo-admin", "demo-guest", "spare-admin", "spare-guest"], ((JArray)(await client.ValidationAsync())["roles"]).Values<string>());
        // Deleting "spare" leaves "demo" as the only realm.
        await client.DeleteRealmAsync("spare");
        Assert.Equal("demo", Assert.Single(await client.GetAllRealmsAsync()).Name);
    }

    [Fact]
    public async Task GroupsAreCreatedListedReadUpdatedAndDeletedInTheirRealm()
    {
        var id = await NewGroup("ops");
        await NewGroup("dev");
        // Both groups were created in "demo", so "spare" lists none; the null! arguments leave the
        // optional filters unset.
        Assert.Empty(await client.GetGroupsAsync("spare", null!, null!, null!));
        await client.UpdateGroupAsync(Realm, id, new GroupRequest { Name = "operators" });
        Assert.Equal("operators", (await client.GetGroupAsync(Realm, id)).Name);
        await client.DeleteGroupAsync(Realm, id);
        // After deleting the renamed group, "dev" is the only one left.
        Assert.Equal("dev", Assert.Single(await client.GetGroupsAsync(Realm, null!, null!, null!)).Name);
    }

    [Fact]
    public async Task UsersAreAddedToGroupsListedAndRemoved()
    {
        var group = await NewGroup("ops");
        var user = await NewUser("ann", "pw");
        await client.AddUserToGroupAsync(Realm, group, user);
        Assert.Equal("ann", Assert.Single(await client.GetUsersInGroupAsync(Realm, group)).Username);
        await client.DeleteUserFromGroupAsync(Realm, group, user);
        Assert.Empty(await client.GetUsersInGroupAsync(Realm, group));
    }

    [Fact]
    public async Task UsersAreCreatedListedReadUpdatedResetAndDeleted()
    {
        var id = await NewUser("ann", "old");
        await client.UpdateUserAsync(Realm, id, new UserRequest { Username = "anna", Email = "anna@example.org" });
        var user = await client.GetUserAsync(Realm, id);
        Assert.Equal(("anna", "anna@example.org"), (user.Username, user.Email));
        await client.ResetPasswordAsync(Realm, id, new UserCredentialRequest { Password = "new" });
        // SignIn throws on a failed login, so reaching the next line proves the reset password is
        // in force.
        await SignIn("anna", "new");
        await client.DeleteUserAsync(Realm, id);
        Assert.Empty(await client.GetUsersAsync(Realm, null!, null!, null!));
    }

    [Fact]
    public async Task ScopesAreCreatedListedReadUpdatedAndDeleted()
    {
        await client.CreateScopeAsync(Realm, new ScopeRequest { Name = "read" });
        var id = Assert.Single(await client.GetScopesAsync(Realm, null!, "read", null!)).Id;
        // UpdatePolicyAsync2Async is the client method that updates a scope by id here, as the
        // read below shows.
        await client.UpdatePolicyAsync2Async(Realm, id, new ScopeRequest { Name = "write" });
        Assert.Equal("write", (await client.GetScopeAsync(Realm, id)).Name);
        await client.DeleteScopeAsync(Realm, id);
        Assert.Empty(await client.GetScopesAsync(Realm, null!, null!, null!));
    }

    [Fact]
    public async Task ResourcesAreCreatedListedReadUpdatedAndDeleted()
    {
        var id = await NewResource("door", "read");
        await client.CreateResourceAsync(Realm, new ResourceRequest { Name = "gate", Type = "barrier", Owner = "bob" });
        // Only "gate" has type "barrier" and owner "bob"; "door" was created without either.
        Assert.Equal("gate", Assert.Single(await client.GetResourcesAsync(Realm, "barrier", null!, "bob")).Name);
        await client.UpdateResourceAsync(Realm, id, new ResourceRequest { Name = "door", Scopes = ["read", "open"] });
        // The scope list comes back in the order it was sent.
        Assert.Equal(["read", "open"], (await client.GetResourceAsync(Realm, id)).Scopes!);
        // DeleteResourceByNameAsync is given the id returned by NewResource.
        await client.DeleteResourceByNameAsync(Realm, id);
        Assert.Equal("gate", Assert.Single(await client.GetResourcesAsync(Realm, null!, null!, null!)).Name);
    }

    [Fact]
    public async Task PoliciesAreCreatedListedReadUpdatedAndDeleted()
    {
        var user = Guid.NewGuid();
        // The Guid is random and not a created user; the server stores it without checking.
        var id = await NewPolicy("staff", user, null);
        // Switches the type to "group" and moves the same Guid into Groups, which the read below
        // confirms.
        await client.UpdatePolicyAsync(Realm, id, new PolicyRequest { Name = "staff", Type = "group", Groups = [user] });
        var policy = await client.GetPolicyAsync(Realm, id, null!, null!, null!);
        Assert.Equal(("group", user), (policy.Type, Assert.Single(policy.Groups!)));
        await client.DeletePolicyAsync(Realm, id, null!, null!, null!);
        Assert.Empty(await client.GetPoliciesAsync(Realm, null!, null!, null!));
    }

    [Fact]
    public async Task PermissionsAreCreatedListedReadUpdatedDeletedAndTrimmed()
    {
        var policy = Guid.NewGuid();
        // "r-1" and the random policy id are not created first; the server stores them as given.
        var id = await NewPermission("door-read", "r-1", "read", policy);
        // With the three boolean arguments false, the listed permission comes back with Resources,
        // Policies and Scopes all null.
        var trimmed = Assert.Single(await client.GetPermissionsAsyncGETAsync(Realm, null!, "door-read", null!, false, false, false));
        Assert.Equal((id, null, null, null), (trimmed.Id, trimmed.Resources, trimmed.Policies, trimmed.Scopes));
        await client.UpdatePermissionAsync(Realm, id, new PermissionRequest { Name = "door-read", Resources = ["r-2"], Scopes = ["read"], Policies = [policy] });
        Assert.Equal("r-2", Assert.Single((await client.GetPermissionAsync(Realm, id, null!, null!, null!)).Resources!));
        await client.DeletePermissionAsync(Realm, id, null!, null!, null!);
        // Null flags leave the listing's defaults in place.
        Assert.Empty(await client.GetPermissionsAsyncGETAsync(Realm, null!, null!, null!, null, null, null));
    }

    [Fact]
    public async Task RolesAreManagedWithTheirUsersAndGroups()
    {
        await client.RolePOSTAsync(new RoleRequest { Name = "auditor", Description = "reads logs" });
        await client.RoleGETAsync(null!, "auditor", null!);
        // The role id is fetched with a direct GET filtered by name and taken from the "id" field
        // of the first array element.
        var role = (Guid)JArray.Parse(await http.GetStringAsync(url + "roles?name=auditor"))[0]["id"]!;
        await client.RolePATCHAsync(role, new RoleRequest { Name = "auditors" });
        await client.RoleGET2Async(role);
        // The renamed role appears in the role names the validation endpoint reports.
        Assert.Contains("auditors", ((JArray)(await client.ValidationAsync())["roles"]).Values<string>());
        // The tuple is evaluated left to right, so the user is created before the group.
        var (user, group) = (await NewUser("ann", "pw"), await NewGroup("ops"));
        await client.UsersPATCHAsync(role, user);
        await client.GroupsPATCHAsync(role, group);
        await client.UsersGETAsync(role);
        await client.GroupsGETAsync(role);
        // Membership is counted through raw requests to the role's groups and users paths.
        Assert.Single(JArray.Parse(await http.GetStringAsync($"{url}roles/{role}/groups")));
        await client.UsersDELETEAsync(role, user);
        await client.GroupsDELETEAsync(role, group);
        Assert.Empty(JArray.Parse(await http.GetStringAsync($"{url}roles/{role}/users")));
        await client.RoleDELETEAsync(role);
        // Once the role is deleted, reading it by id answers 404.
        Assert.Equal(404, (await Assert.ThrowsAsync<ApiException>(() => client.RoleGET2Async(role))).StatusCode);
    }

    [Fact]
    public async Task TicketsAreCreatedListedReadAndDeleted()
    {
        await client.CreateTicketAsync(Realm, new TicketRequest { Resource = "door", Scope = "open", Requester = "ann" });
        // Each test has a fresh server, so exactly one entry exists after the create above.
        var id = Assert.Single(await client.GetTicketsAsync(Realm)).Id;
        Assert.Equal("open", (await client.GetTicketAsync(Realm, id)).Scope);
        await client.DeleteTicketAsync(Realm, id);
        Assert.Empty(await client.GetTicketsAsync(Realm));
    }

    [Fact]
    public async Task SignInRefreshesAndLogsOut()
    {
        var user = await NewUser("ann", "pw");
        var tokens = await SignIn("ann", "pw");
        var info = await client.GetUserInfoAsync(Realm);
        Assert.Equal(("ann", user.ToString()), (info.PreferredUsername, info.Sub));
        // Only the refresh token from the first sign-in is passed; username and password stay
        // null.
        var renewed = await client.LoginAsync(Realm, null!, null!, null!, null!, null!, null!, null!, tokens.RefreshToken!, null!, null!, null!);
        // The renewed access token replaces the header, and the next read proves it is accepted.
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", renewed.AccessToken);
        Assert.Equal("ann", (await client.GetUserInfoAsync(Realm)).PreferredUsername);
        await client.LogoutAsync(Realm);
        // After logout the same bearer token is rejected with 401.
        Assert.Equal(401, (await Assert.ThrowsAsync<ApiException>(() => client.GetUserInfoAsync(Realm))).StatusCode);
        // LoginAsync throws before SignIn sets a header, so the wrong password surfaces as 401.
        Assert.Equal(401, (await Assert.ThrowsAsync<ApiException>(() => SignIn("ann", "wrong"))).StatusCode);
    }

    [Fact]
    public async Task PasswordsAreChangedByTheirUserWithTheCurrentOneAndByAnAgent()
    {
        var other = await NewUser("bob", "pw");
        await NewUser("ann", "pw");
        await SignIn("ann", "pw");
        var wrong = new ChangeUserPasswordRequest { CurrentPassword = "nope", NewPassword = "new" };
        // A wrong current password answers 400 and leaves "pw" in force, so the next change
        // succeeds.
        Assert.Equal(400, (await Assert.ThrowsAsync<ApiException>(() => client.ChangeUserPasswordAsync(Realm, wrong))).StatusCode);
        await client.ChangeUserPasswordAsync(Realm, new ChangeUserPasswordRequest { CurrentPassword = "pw", NewPassword = "new" });
        // Sets bob's password by user id without giving his current one.
        await client.ChangeOtherUserPasswordAsync(Realm, other.ToString(), new ChangeUserPasswordRequest { NewPassword = "bob-new" });
        // Both sign-ins must succeed, proving each change took effect.
        await SignIn("ann", "new");
        await SignIn("bob", "bob-new");
    }

    [Fact]
    public async Task PermissionsAreEvaluatedThroughGroupPoliciesForAUserAndTheSignedInUser()
    {
        var user = await NewUser("ann", "pw");
        var group = await NewGroup("ops");
        await client.AddUserToGroupAsync(Realm, group, user);
        // The policy names the group only, so ann is covered through her membership.
        var policy = await NewPolicy("ops-only", null, group);
        var (door, gate) = (await NewResource("door", "open"), await NewResource("gate", "open"));
        await NewPermission("open-door", door, "open", policy);
        await NewPermission("open-gate", gate, "open", policy);
        // This permission's policy is a random id unrelated to ann, so "lock" on door is never
        // granted to her.
        await NewPermission("lock-door", door, "lock", Guid.NewGuid());
        // Filtering by the resource name "door" returns one entry with only the "open" scope,
        // since "lock-door" does not apply.
        var byQuery = Assert.Single(await client.GetUserPermissionsAsync(Realm, user.ToString(), PermissionsMode.Permissions, "door", null!));
        Assert.Equal((door, "door", "open"), (byQuery.Rsid, byQuery.Rsname, Assert.Single(byQuery.Scopes!)));
        // Passing a resource list naming "gate" instead of a query selects the gate permission.
        Assert.Equal("gate", Assert.Single(await client.GetUserPermissionsAsync(Realm, user.ToString(), null, null!, [new ResourceDto { Name = "gate" }])).Rsname);
        await SignIn("ann", "pw");
        // Evaluated for the signed-in user with an empty body: open-door and open-gate give two
        // results.
        Assert.Equal(2, (await client.GetPermissionsAsyncPOSTAsync(Realm, new PermissionQueryBody())).Count);
    }

    [Fact]
    public async Task AnUnknownIdThrowsNotFoundWithTheResponseText()
    {
        var id = Guid.NewGuid();
        var error = await Assert.ThrowsAsync<ApiException>(() => client.GetGroupAsync(Realm, id));
        Assert.Equal(404, error.StatusCode);
        // The exception keeps the response body, which here contains the requested id.
        Assert.Contains(id.ToString(), error.Response);
    }

    /// <summary>
    /// Wraps the text as UTF-8 bytes in a MemoryStream sent under the given file name.
    /// </summary>
    static FileParameter Upload(string name, string text) => new(new MemoryStream(Encoding.UTF8.GetBytes(text)), name, "application/octet-stream");

    /// <summary>
    /// Logs in to the "demo" realm with a password and stores the access token as the shared bearer
    /// header, so later client calls act as that user; the full token data is returned for refresh
    /// tests.
    /// </summary>
    async Task<TokenData> SignIn(string username, string password)
    {
        var tokens = await client.LoginAsync(Realm, username, password, null!, null!, null!, null!, null!, null!, null!, null!, null!);
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", tokens.AccessToken);
        return tokens;
    }

    async Task<Guid> NewGroup(string name)
    {
        await client.CreateGroupAsync(Realm, new GroupRequest { Name = name });
        // Assert.Single on the name filter means group names must be unique within a test.
        return Assert.Single(await client.GetGroupsAsync(Realm, null!, name, null!)).Id;
    }

    async Task<Guid> NewUser(string name, string password)
    {
        await client.CreateUserAsync(Realm, new UserRequest { Username = name, Email = name + "@example.org", Password = password });
        // Same lookup by name as NewGroup, so usernames must also be unique within a test.
        return Assert.Single(await client.GetUsersAsync(Realm, null!, name, null!)).Id;
    }

    async Task<string> NewResource(string name, string scope)
    {
        await client.CreateResourceAsync(Realm, new ResourceRequest { Name = name, Scopes = [scope] });
        // Resource ids are strings, unlike the Guid ids of groups and users.
        return Assert.Single(await client.GetResourcesAsync(Realm, null!, name, null!)).Id!;
    }

    async Task<Guid> NewPolicy(string name, Guid? user, Guid? group)
    {
        // Type is always "user" whichever id is given; a null id becomes an empty list, so
        // NewPolicy("ops-only", null, group) sends Users [] and Groups [group].
        await client.CreatePolicyAsync(Realm, new PolicyRequest { Name = name, Type = "user", Users = user is { } u ? [u] : [], Groups = group is { } g ? [g] : [] });
        return Assert.Single(await client.GetPoliciesAsync(Realm, null!, name, null!)).Id;
    }

    async Task<Guid> NewPermission(string name, string resource, string scope, Guid policy)
    {
        await client.CreatePermissionAsync(Realm, new PermissionRequest { Name = name, Resources = [resource], Scopes = [scope], Policies = [policy] });
        // Null flags here, unlike the false flags in the trimming test, so the lookup uses the
        // listing's defaults.
        return Assert.Single(await client.GetPermissionsAsyncGETAsync(Realm, null!, name, null!, null, null, null)).Id;
    }
}
