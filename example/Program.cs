// Creates a group and a user in realm demo of the server at the given URL, adds the user to the group
// and prints the group's users.
using Mitevex.ApiClient.Realm;

var client = new RealmManagementApiClient(args.Length > 0 ? args[0] : "http://127.0.0.1:5080", new HttpClient());
await client.CreateGroupAsync("demo", new GroupRequest { Name = "operators" });
await client.CreateUserAsync("demo", new UserRequest { Username = "ann", Email = "ann@example.org", Password = "change-me" });
var group = (await client.GetGroupsAsync("demo", null!, "operators", null!)).Last();
var user = (await client.GetUsersAsync("demo", null!, "ann", null!)).Last();
await client.AddUserToGroupAsync("demo", group.Id, user.Id);
foreach (var member in await client.GetUsersInGroupAsync("demo", group.Id))
    Console.WriteLine($"{member.Username} <{member.Email}> is in group {group.Name}");
