/*
 * Wraps a realm management HTTP API in one typed method per endpoint, sharing a single base URL
 * and HttpClient that the constructor sets once. Each endpoint has a pair of overloads. The one
 * without a token forwards CancellationToken.None. The one with a token builds a relative path,
 * escaping string segments with Segment and appending non-null query values through Query or
 * Filter, then hands the method, path, an optional Fiware-Service value and a body to the private
 * SendAsync. SendAsync turns the body into JSON unless it is already HttpContent from Multipart or
 * Form, sends it, and throws ApiException with the status and response text for any non-2xx reply.
 * Calls with a result go through SendAsync<T>, which deserializes the response text with
 * Newtonsoft.Json; calls without one ignore the body of a successful reply.
 */
namespace Mitevex.ApiClient.Realm
{
    using System = global::System;

    /// <summary>Calls the realm management server over HTTP; a status outside 2xx throws <see cref="ApiException"/>.</summary>
    public partial class RealmManagementApiClient : IRealmManagementApiClient
    {
        /// <summary>
        /// An absolute base that ends in exactly one slash; every request URL is this string
        /// followed by a relative path that never starts with a slash.
        /// </summary>
        private readonly string _baseUrl;
        /// <summary>
        /// Supplied by the caller and used for every request, so its handler, default request
        /// headers and timeout apply to all calls made through this client.
        /// </summary>
        private readonly System.Net.Http.HttpClient _httpClient;

        /// <summary>
        /// A null baseUrl throws NullReferenceException at TrimEnd. A null httpClient is accepted
        /// here and fails with the same exception only at the first request.
        /// </summary>
        public RealmManagementApiClient(string baseUrl, System.Net.Http.HttpClient httpClient)
        {
            _baseUrl = baseUrl.TrimEnd('/') + "/";
            _httpClient = httpClient;
        }

        /// <summary>
        /// Passing CancellationToken.None means the caller can't cancel, and only the HttpClient
        /// timeout can end the request early. Every token-less overload below forwards in this same
        /// way.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ActivationInfoDto>> ActivationAllGETAsync()
            => ActivationAllGETAsync(System.Threading.CancellationToken.None);

        /// <summary>
        /// The response text is deserialized into a collection; for ICollection&lt;T&gt;
        /// Newtonsoft.Json builds a List&lt;T&gt;, so the items keep the order of the JSON array.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ActivationInfoDto>> ActivationAllGETAsync(System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<ActivationInfoDto>>("GET", "activation/all", null, null, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ActivationInfoDto>> ActivationAllPOSTAsync(FileParameter activationFile)
            => ActivationAllPOSTAsync(activationFile, System.Threading.CancellationToken.None);

        /// <summary>
        /// The upload goes as multipart/form-data with one part named activationFile. SendAsync
        /// disposes the request and its content when it finishes, so the stream inside
        /// activationFile is disposed too and can't be reused for a second call.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ActivationInfoDto>> ActivationAllPOSTAsync(FileParameter activationFile, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<ActivationInfoDto>>("POST", "activation/all", null, Multipart("activationFile", activationFile), cancellationToken);

        public System.Threading.Tasks.Task<ActivationInfoDto> ActivationGETAsync(string fileName)
            => ActivationGETAsync(fileName, System.Threading.CancellationToken.None);

        /// <summary>
        /// Segment percent-encodes fileName so it stays one path segment: "a b/c" becomes
        /// "activation/a%20b%2Fc" rather than adding a level. A null fileName throws
        /// ArgumentNullException from Uri.EscapeDataString before anything is sent.
        /// </summary>
        public System.Threading.Tasks.Task<ActivationInfoDto> ActivationGETAsync(string fileName, System.Threading.CancellationToken cancellationToken)
            => SendAsync<ActivationInfoDto>("GET", "activation/" + Segment(fileName), null, null, cancellationToken);

        public System.Threading.Tasks.Task<ActivationInfoDto> ActivationDELETEAsync(string fileName)
            => ActivationDELETEAsync(fileName, System.Threading.CancellationToken.None);

        /// <summary>
        /// Sends DELETE to the same escaped path as the GET above and still expects a JSON reply,
        /// which is deserialized into ActivationInfoDto.
        /// </summary>
        public System.Threading.Tasks.Task<ActivationInfoDto> ActivationDELETEAsync(string fileName, System.Threading.CancellationToken cancellationToken)
            => SendAsync<ActivationInfoDto>("DELETE", "activation/" + Segment(fileName), null, null, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<FileReadResultDto>> DownloadAllAsync(string fileName)
            => DownloadAllAsync(fileName, System.Threading.CancellationToken.None);

        /// <summary>
        /// Here fileName travels as a query value instead. "x 1" gives
        /// "download/all?fileName=x%201", and a null fileName is dropped, leaving plain
        /// "download/all" rather than throwing as Segment would.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<FileReadResultDto>> DownloadAllAsync(string fileName, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<FileReadResultDto>>("GET", Query("download/all", ("fileName", fileName)), null, null, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CertificateInfoDto>> CertificateAllAsync()
            => CertificateAllAsync(System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CertificateInfoDto>> CertificateAllAsync(System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<CertificateInfoDto>>("GET", "certificate/all", null, null, cancellationToken);

        public System.Threading.Tasks.Task<CertificateInfoDto> CertificatePOSTAsync(FileParameter x509File)
            => CertificatePOSTAsync(x509File, System.Threading.CancellationToken.None);

        /// <summary>
        /// The same multipart upload as the activation call, with the part named x509File; the
        /// reply is deserialized into a single CertificateInfoDto.
        /// </summary>
        public System.Threading.Tasks.Task<CertificateInfoDto> CertificatePOSTAsync(FileParameter x509File, System.Threading.CancellationToken cancellationToken)
            => SendAsync<CertificateInfoDto>("POST", "certificate", null, Multipart("x509File", x509File), cancellationToken);

        public System.Threading.Tasks.Task<CertificateInfoDto> CertificateGETAsync(string fileName)
            => CertificateGETAsync(fileName, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<CertificateInfoDto> CertificateGETAsync(string fileName, System.Threading.CancellationToken cancellationToken)
            => SendAsync<CertificateInfoDto>("GET", "certificate/" + Segment(fileName), null, null, cancellationToken);

        public System.Threading.Tasks.Task<CertificateInfoDto> CertificateDELETEAsync(string fileName)
            => CertificateDELETEAsync(fileName, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<CertificateInfoDto> CertificateDELETEAsync(string fileName, System.Threading.CancellationToken cancellationToken)
            => SendAsync<CertificateInfoDto>("DELETE", "certificate/" + Segment(fileName), null, null, cancellationToken);

        public System.Threading.Tasks.Task DownloadAsync(string fileName)
            => DownloadAsync(fileName, System.Threading.CancellationToken.None);

        /// <summary>
        /// readBody is false. On a 2xx reply the task completes with no value and the body is not
        /// read as text; on any other status SendAsync reads the body to put it into the
        /// ApiException.
        /// </summary>
        public System.Threading.Tasks.Task DownloadAsync(string fileName, System.Threading.CancellationToken cancellationToken)
            => SendAsync("GET", "download/" + Segment(fileName), null, null, false, cancellationToken);

        public System.Threading.Tasks.Task<IClient> CreateAgentClientAsync(string fiware_service, ClientDto body)
            => CreateAgentClientAsync(fiware_service, body, System.Threading.CancellationToken.None);

        /// <summary>
        /// fiware_service is sent as the Fiware-Service header, and a null value sends no header at
        /// all. The ClientDto is serialized as JSON, and the reply is deserialized into IClient.
        /// </summary>
        public System.Threading.Tasks.Task<IClient> CreateAgentClientAsync(string fiware_service, ClientDto body, System.Threading.CancellationToken cancellationToken)
            => SendAsync<IClient>("POST", "clients", fiware_service, body, cancellationToken);

        public System.Threading.Tasks.Task<IClient> GetAgentClientAsync(string fiware_service, string clientId)
            => GetAgentClientAsync(fiware_service, clientId, System.Threading.CancellationToken.None);

        /// <summary>
        /// clientId is escaped as a path segment, so a null one throws ArgumentNullException before
        /// any request.
        /// </summary>
        public System.Threading.Tasks.Task<IClient> GetAgentClientAsync(string fiware_service, string clientId, System.Threading.CancellationToken cancellationToken)
            => SendAsync<IClient>("GET", "clients/" + Segment(clientId), fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task UpdateAgentClientAsync(string fiware_service, string clientId, ClientDto body)
            => UpdateAgentClientAsync(fiware_service, clientId, body, System.Threading.CancellationToken.None);

        /// <summary>
        /// The PUT returns no value; the only sign that the update succeeded is that no
        /// ApiException is thrown.
        /// </summary>
        public System.Threading.Tasks.Task UpdateAgentClientAsync(string fiware_service, string clientId, ClientDto body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "clients/" + Segment(clientId), fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task HardwareIdAsync()
            => HardwareIdAsync(System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task HardwareIdAsync(System.Threading.CancellationToken cancellationToken)
            => SendAsync("GET", "hardwareId", null, null, false, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.IDictionary<string, object>> ValidationAsync()
            => ValidationAsync(System.Threading.CancellationToken.None);

        /// <summary>
        /// Deserializing to IDictionary&lt;string, object&gt; leaves nested JSON objects and arrays
        /// as JObject and JArray values, while plain numbers, strings and booleans become CLR
        /// values.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.IDictionary<string, object>> ValidationAsync(System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.IDictionary<string, object>>("GET", "validation", null, null, cancellationToken);

        public System.Threading.Tasks.Task<RealmInitializationContext> CreateRealmAsync(RealmCreationRequest body)
            => CreateRealmAsync(body, System.Threading.CancellationToken.None);

        /// <summary>
        /// Realm-level calls pass null for the service, so no Fiware-Service header is sent. The
        /// RealmCreationRequest goes as JSON, and the reply fills a RealmInitializationContext.
        /// </summary>
        public System.Threading.Tasks.Task<RealmInitializationContext> CreateRealmAsync(RealmCreationRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync<RealmInitializationContext>("POST", "realms", null, body, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<RealmInfoResponse>> GetAllRealmsAsync()
            => GetAllRealmsAsync(System.Threading.CancellationToken.None);

        /// <summary>
        /// Lists realms with no header and no query; the reply fills a collection of
        /// RealmInfoResponse.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<RealmInfoResponse>> GetAllRealmsAsync(System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<RealmInfoResponse>>("GET", "realms", null, null, cancellationToken);

        public System.Threading.Tasks.Task DeleteRealmAsync(string name)
            => DeleteRealmAsync(name, System.Threading.CancellationToken.None);

        /// <summary>
        /// The realm name is escaped, so a name containing a slash is sent as %2F inside one
        /// segment and never reaches a deeper path.
        /// </summary>
        public System.Threading.Tasks.Task DeleteRealmAsync(string name, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", "realms/" + Segment(name), null, null, false, cancellationToken);

        public System.Threading.Tasks.Task<RealmInfoResponse> GetRealmAsync(string name)
            => GetRealmAsync(name, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<RealmInfoResponse> GetRealmAsync(string name, System.Threading.CancellationToken cancellationToken)
            => SendAsync<RealmInfoResponse>("GET", "realms/" + Segment(name), null, null, cancellationToken);

        public System.Threading.Tasks.Task ChangeRealmAuthorizationModeTaskAsync(ChangeAuthorizationRequest body)
            => ChangeRealmAuthorizationModeTaskAsync(body, System.Threading.CancellationToken.None);

        /// <summary>
        /// The fixed path realms/authorization shares its prefix with realms/{name}. It is sent
        /// with PUT, a method none of the per-name realm calls use.
        /// </summary>
        public System.Threading.Tasks.Task ChangeRealmAuthorizationModeTaskAsync(ChangeAuthorizationRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "realms/authorization", null, body, false, cancellationToken);

        public System.Threading.Tasks.Task AssignRolesAsync()
            => AssignRolesAsync(System.Threading.CancellationToken.None);

        /// <summary>
        /// A POST with a null body: request.Content stays null, so no content and no Content-Type
        /// go out.
        /// </summary>
        public System.Threading.Tasks.Task AssignRolesAsync(System.Threading.CancellationToken cancellationToken)
            => SendAsync("POST", "realms/roles", null, null, false, cancellationToken);

        public System.Threading.Tasks.Task CreateGroupAsync(string fiware_service, GroupRequest body)
            => CreateGroupAsync(fiware_service, body, System.Threading.CancellationToken.None);

        /// <summary>
        /// The call returns no value. A caller that needs the new group's id has to find it
        /// afterwards, for example with GetGroupsAsync filtered by name.
        /// </summary>
        public System.Threading.Tasks.Task CreateGroupAsync(string fiware_service, GroupRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("POST", "groups", fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IGroup>> GetGroupsAsync(string fiware_service, string type, string name, string owner)
            => GetGroupsAsync(fiware_service, type, name, owner, System.Threading.CancellationToken.None);

        /// <summary>
        /// Filter leaves out each null filter. GetGroupsAsync("demo", null, "operators", null)
        /// requests "groups?name=operators" with Fiware-Service set to demo, and all three null
        /// gives plain "groups".
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IGroup>> GetGroupsAsync(string fiware_service, string type, string name, string owner, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<IGroup>>("GET", Filter("groups", type, name, owner), fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task<IGroup> GetGroupAsync(string fiware_service, System.Guid groupId)
            => GetGroupAsync(fiware_service, groupId, System.Threading.CancellationToken.None);

        /// <summary>
        /// A Guid's default ToString gives only hex digits and hyphens, in the form
        /// xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx, so Guid ids are concatenated without Segment.
        /// </summary>
        public System.Threading.Tasks.Task<IGroup> GetGroupAsync(string fiware_service, System.Guid groupId, System.Threading.CancellationToken cancellationToken)
            => SendAsync<IGroup>("GET", "groups/" + groupId, fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task UpdateGroupAsync(string fiware_service, System.Guid groupId, GroupRequest body)
            => UpdateGroupAsync(fiware_service, groupId, body, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task UpdateGroupAsync(string fiware_service, System.Guid groupId, GroupRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "groups/" + groupId, fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task DeleteGroupAsync(string fiware_service, System.Guid groupId)
            => DeleteGroupAsync(fiware_service, groupId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task DeleteGroupAsync(string fiware_service, System.Guid groupId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", "groups/" + groupId, fiware_service, null, false, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IUser>> GetUsersInGroupAsync(string fiware_service, System.Guid groupId)
            => GetUsersInGroupAsync(fiware_service, groupId, System.Threading.CancellationToken.None);

        /// <summary>
        /// The nested path is groups/{groupId}/users, and the reply is deserialized into a
        /// collection of IUser.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IUser>> GetUsersInGroupAsync(string fiware_service, System.Guid groupId, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<IUser>>("GET", "groups/" + groupId + "/users", fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task AddUserToGroupAsync(string fiware_service, System.Guid groupId, System.Guid userId)
            => AddUserToGroupAsync(fiware_service, groupId, userId, System.Threading.CancellationToken.None);

        /// <summary>
        /// A PUT with no body: the membership is described only by the two ids in the path
        /// groups/{groupId}/users/{userId}.
        /// </summary>
        public System.Threading.Tasks.Task AddUserToGroupAsync(string fiware_service, System.Guid groupId, System.Guid userId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "groups/" + groupId + "/users/" + userId, fiware_service, null, false, cancellationToken);

        public System.Threading.Tasks.Task DeleteUserFromGroupAsync(string fiware_service, System.Guid groupId, System.Guid userId)
            => DeleteUserFromGroupAsync(fiware_service, groupId, userId, System.Threading.CancellationToken.None);

        /// <summary>
        /// The DELETE counterpart of AddUserToGroupAsync, on the same path.
        /// </summary>
        public System.Threading.Tasks.Task DeleteUserFromGroupAsync(string fiware_service, System.Guid groupId, System.Guid userId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", "groups/" + groupId + "/users/" + userId, fiware_service, null, false, cancellationToken);

        public System.Threading.Tasks.Task CreatePermissionAsync(string fiware_service, PermissionRequest body)
            => CreatePermissionAsync(fiware_service, body, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task CreatePermissionAsync(string fiware_service, PermissionRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("POST", "permissions", fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IPermission>> GetPermissionsAsyncGETAsync(string fiware_service, string type, string name, string owner, bool? includeResources, bool? includePolicies, bool? includeScopes)
            => GetPermissionsAsyncGETAsync(fiware_service, type, name, owner, includeResources, includePolicies, includeScopes, System.Threading.CancellationToken.None);

        /// <summary>
        /// Each bool? is boxed into the tuple as null when it is empty and as a plain bool when it
        /// is set. That is what lets Query both skip it and write it in lowercase: includeResources
        /// = true with every other filter null gives "permissions?includeResources=true".
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IPermission>> GetPermissionsAsyncGETAsync(string fiware_service, string type, string name, string owner, bool? includeResources, bool? includePolicies, bool? includeScopes, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<IPermission>>("GET", Query("permissions", ("type", type), ("name", name), ("owner", owner), ("includeResources", includeResources), ("includePolicies", includePolicies), ("includeScopes", includeScopes)), fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task<IPermission> GetPermissionAsync(string fiware_service, System.Guid permissionId, string type, string name, string owner)
            => GetPermissionAsync(fiware_service, permissionId, type, name, owner, System.Threading.CancellationToken.None);

        /// <summary>
        /// The filters come after the id segment, for example "permissions/{id}?type=x" when only
        /// type is set.
        /// </summary>
        public System.Threading.Tasks.Task<IPermission> GetPermissionAsync(string fiware_service, System.Guid permissionId, string type, string name, string owner, System.Threading.CancellationToken cancellationToken)
            => SendAsync<IPermission>("GET", Filter("permissions/" + permissionId, type, name, owner), fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task UpdatePermissionAsync(string fiware_service, System.Guid permissionId, PermissionRequest body)
            => UpdatePermissionAsync(fiware_service, permissionId, body, System.Threading.CancellationToken.None);

        /// <summary>
        /// Unlike the GET and DELETE on the same permissions/{permissionId} path, the PUT takes no
        /// type, name or owner filters; only the JSON body goes with it.
        /// </summary>
        public System.Threading.Tasks.Task UpdatePermissionAsync(string fiware_service, System.Guid permissionId, PermissionRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "permissions/" + permissionId, fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task DeletePermissionAsync(string fiware_service, System.Guid permissionId, string type, string name, string owner)
            => DeletePermissionAsync(fiware_service, permissionId, type, name, owner, System.Threading.CancellationToken.None);

        /// <summary>
        /// The DELETE carries the same optional type, name and owner query filters as the single
        /// GET.
        /// </summary>
        public System.Threading.Tasks.Task DeletePermissionAsync(string fiware_service, System.Guid permissionId, string type, string name, string owner, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", Filter("permissions/" + permissionId, type, name, owner), fiware_service, null, false, cancellationToken);

        public System.Threading.Tasks.Task CreatePolicyAsync(string fiware_service, PolicyRequest body)
            => CreatePolicyAsync(fiware_service, body, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task CreatePolicyAsync(string fiware_service, PolicyRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("POST", "policies", fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IPolicy>> GetPoliciesAsync(string fiware_service, string type, string name, string owner)
            => GetPoliciesAsync(fiware_service, type, name, owner, System.Threading.CancellationToken.None);

        /// <summary>
        /// Policies take the same optional type, name and owner filters as groups, users, resources
        /// and scopes, all built through Filter.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IPolicy>> GetPoliciesAsync(string fiware_service, string type, string name, string owner, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<IPolicy>>("GET", Filter("policies", type, name, owner), fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task<IPolicy> GetPolicyAsync(string fiware_service, System.Guid policyId, string type, string name, string owner)
            => GetPolicyAsync(fiware_service, policyId, type, name, owner, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<IPolicy> GetPolicyAsync(string fiware_service, System.Guid policyId, string type, string name, string owner, System.Threading.CancellationToken cancellationToken)
            => SendAsync<IPolicy>("GET", Filter("policies/" + policyId, type, name, owner), fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task UpdatePolicyAsync(string fiware_service, System.Guid policyId, PolicyRequest body)
            => UpdatePolicyAsync(fiware_service, policyId, body, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task UpdatePolicyAsync(string fiware_service, System.Guid policyId, PolicyRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "policies/" + policyId, fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task DeletePolicyAsync(string fiware_service, System.Guid policyId, string type, string name, string owner)
            => DeletePolicyAsync(fiware_service, policyId, type, name, owner, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task DeletePolicyAsync(string fiware_service, System.Guid policyId, string type, string name, string owner, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", Filter("policies/" + policyId, type, name, owner), fiware_service, null, false, cancellationToken);

        public System.Threading.Tasks.Task CreateResourceAsync(string fiware_service, ResourceRequest body)
            => CreateResourceAsync(fiware_service, body, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task CreateResourceAsync(string fiware_service, ResourceRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("POST", "resources", fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IResource>> GetResourcesAsync(string fiware_service, string type, string name, string owner)
            => GetResourcesAsync(fiware_service, type, name, owner, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IResource>> GetResourcesAsync(string fiware_service, string type, string name, string owner, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<IResource>>("GET", Filter("resources", type, name, owner), fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task<IResource> GetResourceAsync(string fiware_service, string resourceId)
            => GetResourceAsync(fiware_service, resourceId, System.Threading.CancellationToken.None);

        /// <summary>
        /// resourceId is a string, not a Guid. Unlike most id paths it goes through Segment, and a
        /// null one throws ArgumentNullException.
        /// </summary>
        public System.Threading.Tasks.Task<IResource> GetResourceAsync(string fiware_service, string resourceId, System.Threading.CancellationToken cancellationToken)
            => SendAsync<IResource>("GET", "resources/" + Segment(resourceId), fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task UpdateResourceAsync(string fiware_service, string resourceId, ResourceRequest body)
            => UpdateResourceAsync(fiware_service, resourceId, body, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task UpdateResourceAsync(string fiware_service, string resourceId, ResourceRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "resources/" + Segment(resourceId), fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task DeleteResourceByNameAsync(string fiware_service, string resourceId)
            => DeleteResourceByNameAsync(fiware_service, resourceId, System.Threading.CancellationToken.None);

        /// <summary>
        /// Uses the same escaped resources/{resourceId} path as the GET and PUT, sent with DELETE.
        /// </summary>
        public System.Threading.Tasks.Task DeleteResourceByNameAsync(string fiware_service, string resourceId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", "resources/" + Segment(resourceId), fiware_service, null, false, cancellationToken);

        public System.Threading.Tasks.Task RolePOSTAsync(RoleRequest body)
            => RolePOSTAsync(body, System.Threading.CancellationToken.None);

        /// <summary>
        /// Role calls pass null for fiware_service, so they go out without the Fiware-Service
        /// header.
        /// </summary>
        public System.Threading.Tasks.Task RolePOSTAsync(RoleRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("POST", "roles", null, body, false, cancellationToken);

        public System.Threading.Tasks.Task RoleGETAsync(string type, string name, string owner)
            => RoleGETAsync(type, name, owner, System.Threading.CancellationToken.None);

        /// <summary>
        /// readBody is false, so the task only signals success or throws ApiException; the reply
        /// body is not handed to the caller.
        /// </summary>
        public System.Threading.Tasks.Task RoleGETAsync(string type, string name, string owner, System.Threading.CancellationToken cancellationToken)
            => SendAsync("GET", Filter("roles", type, name, owner), null, null, false, cancellationToken);

        public System.Threading.Tasks.Task RoleGET2Async(System.Guid roleId)
            => RoleGET2Async(roleId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task RoleGET2Async(System.Guid roleId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("GET", "roles/" + roleId, null, null, false, cancellationToken);

        public System.Threading.Tasks.Task RolePATCHAsync(System.Guid roleId, RoleRequest body)
            => RolePATCHAsync(roleId, body, System.Threading.CancellationToken.None);

        /// <summary>
        /// HttpMethod is built from the string "PATCH" and is sent like the predefined methods.
        /// Roles are changed with PATCH, while groups, users and the other entities use PUT.
        /// </summary>
        public System.Threading.Tasks.Task RolePATCHAsync(System.Guid roleId, RoleRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PATCH", "roles/" + roleId, null, body, false, cancellationToken);

        public System.Threading.Tasks.Task RoleDELETEAsync(System.Guid roleId)
            => RoleDELETEAsync(roleId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task RoleDELETEAsync(System.Guid roleId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", "roles/" + roleId, null, null, false, cancellationToken);

        public System.Threading.Tasks.Task UsersGETAsync(System.Guid roleId)
            => UsersGETAsync(roleId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task UsersGETAsync(System.Guid roleId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("GET", "roles/" + roleId + "/users", null, null, false, cancellationToken);

        public System.Threading.Tasks.Task UsersPATCHAsync(System.Guid roleId, System.Guid userId)
            => UsersPATCHAsync(roleId, userId, System.Threading.CancellationToken.None);

        /// <summary>
        /// Links a user to a role with a PATCH that has no body, on roles/{roleId}/users/{userId};
        /// the DELETE below on the same path removes the link.
        /// </summary>
        public System.Threading.Tasks.Task UsersPATCHAsync(System.Guid roleId, System.Guid userId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PATCH", "roles/" + roleId + "/users/" + userId, null, null, false, cancellationToken);

        public System.Threading.Tasks.Task UsersDELETEAsync(System.Guid roleId, System.Guid userId)
            => UsersDELETEAsync(roleId, userId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task UsersDELETEAsync(System.Guid roleId, System.Guid userId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", "roles/" + roleId + "/users/" + userId, null, null, false, cancellationToken);

        public System.Threading.Tasks.Task GroupsGETAsync(System.Guid roleId)
            => GroupsGETAsync(roleId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task GroupsGETAsync(System.Guid roleId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("GET", "roles/" + roleId + "/groups", null, null, false, cancellationToken);

        public System.Threading.Tasks.Task GroupsPATCHAsync(System.Guid roleId, System.Guid groupId)
            => GroupsPATCHAsync(roleId, groupId, System.Threading.CancellationToken.None);

        /// <summary>
        /// Group links mirror the user links above: PATCH adds the link and DELETE removes it, both
        /// on roles/{roleId}/groups/{groupId}.
        /// </summary>
        public System.Threading.Tasks.Task GroupsPATCHAsync(System.Guid roleId, System.Guid groupId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PATCH", "roles/" + roleId + "/groups/" + groupId, null, null, false, cancellationToken);

        public System.Threading.Tasks.Task GroupsDELETEAsync(System.Guid roleId, System.Guid groupId)
            => GroupsDELETEAsync(roleId, groupId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task GroupsDELETEAsync(System.Guid roleId, System.Guid groupId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", "roles/" + roleId + "/groups/" + groupId, null, null, false, cancellationToken);

        public System.Threading.Tasks.Task CreateScopeAsync(string fiware_service, ScopeRequest body)
            => CreateScopeAsync(fiware_service, body, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task CreateScopeAsync(string fiware_service, ScopeRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("POST", "scopes", fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IScope>> GetScopesAsync(string fiware_service, string type, string name, string owner)
            => GetScopesAsync(fiware_service, type, name, owner, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IScope>> GetScopesAsync(string fiware_service, string type, string name, string owner, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<IScope>>("GET", Filter("scopes", type, name, owner), fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task<IScope> GetScopeAsync(string fiware_service, System.Guid scopeId)
            => GetScopeAsync(fiware_service, scopeId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<IScope> GetScopeAsync(string fiware_service, System.Guid scopeId, System.Threading.CancellationToken cancellationToken)
            => SendAsync<IScope>("GET", "scopes/" + scopeId, fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task UpdatePolicyAsync2Async(string fiware_service, System.Guid scopeId, ScopeRequest body)
            => UpdatePolicyAsync2Async(fiware_service, scopeId, body, System.Threading.CancellationToken.None);

        /// <summary>
        /// Sends the ScopeRequest as JSON with PUT to scopes/{scopeId}.
        /// </summary>
        public System.Threading.Tasks.Task UpdatePolicyAsync2Async(string fiware_service, System.Guid scopeId, ScopeRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "scopes/" + scopeId, fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task DeleteScopeAsync(string fiware_service, System.Guid scopeId)
            => DeleteScopeAsync(fiware_service, scopeId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task DeleteScopeAsync(string fiware_service, System.Guid scopeId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", "scopes/" + scopeId, fiware_service, null, false, cancellationToken);

        public System.Threading.Tasks.Task CreateTicketAsync(string fiware_service, TicketRequest body)
            => CreateTicketAsync(fiware_service, body, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task CreateTicketAsync(string fiware_service, TicketRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("POST", "tickets", fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ITicket>> GetTicketsAsync(string fiware_service)
            => GetTicketsAsync(fiware_service, System.Threading.CancellationToken.None);

        /// <summary>
        /// Lists tickets with no query filters, unlike the group, user and other entity lists.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ITicket>> GetTicketsAsync(string fiware_service, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<ITicket>>("GET", "tickets", fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task<ITicket> GetTicketAsync(string fiware_service, System.Guid ticketId)
            => GetTicketAsync(fiware_service, ticketId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<ITicket> GetTicketAsync(string fiware_service, System.Guid ticketId, System.Threading.CancellationToken cancellationToken)
            => SendAsync<ITicket>("GET", "tickets/" + ticketId, fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task DeleteTicketAsync(string fiware_service, System.Guid ticketId)
            => DeleteTicketAsync(fiware_service, ticketId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task DeleteTicketAsync(string fiware_service, System.Guid ticketId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", "tickets/" + ticketId, fiware_service, null, false, cancellationToken);

        public System.Threading.Tasks.Task CreateUserAsync(string fiware_service, UserRequest body)
            => CreateUserAsync(fiware_service, body, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task CreateUserAsync(string fiware_service, UserRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("POST", "users", fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IUser>> GetUsersAsync(string fiware_service, string type, string name, string owner)
            => GetUsersAsync(fiware_service, type, name, owner, System.Threading.CancellationToken.None);

        /// <summary>
        /// GetUsersAsync("demo", null, "ann", null) requests "users?name=ann". Matching is left to
        /// the server, and the result is a collection that can hold any number of users.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IUser>> GetUsersAsync(string fiware_service, string type, string name, string owner, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<IUser>>("GET", Filter("users", type, name, owner), fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task<IUser> GetUserAsync(string fiware_service, System.Guid userId)
            => GetUserAsync(fiware_service, userId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<IUser> GetUserAsync(string fiware_service, System.Guid userId, System.Threading.CancellationToken cancellationToken)
            => SendAsync<IUser>("GET", "users/" + userId, fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task UpdateUserAsync(string fiware_service, System.Guid userId, UserRequest body)
            => UpdateUserAsync(fiware_service, userId, body, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task UpdateUserAsync(string fiware_service, System.Guid userId, UserRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "users/" + userId, fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task ResetPasswordAsync(string fiware_service, System.Guid userId, UserCredentialRequest body)
            => ResetPasswordAsync(fiware_service, userId, body, System.Threading.CancellationToken.None);

        /// <summary>
        /// The reset uses the fixed sub-path reset-password under the user's Guid, with the
        /// UserCredentialRequest as JSON.
        /// </summary>
        public System.Threading.Tasks.Task ResetPasswordAsync(string fiware_service, System.Guid userId, UserCredentialRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "users/" + userId + "/reset-password", fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task DeleteUserAsync(string fiware_service, System.Guid userId)
            => DeleteUserAsync(fiware_service, userId, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task DeleteUserAsync(string fiware_service, System.Guid userId, System.Threading.CancellationToken cancellationToken)
            => SendAsync("DELETE", "users/" + userId, fiware_service, null, false, cancellationToken);

        public System.Threading.Tasks.Task GetServerInfoAsync()
            => GetServerInfoAsync(System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task GetServerInfoAsync(System.Threading.CancellationToken cancellationToken)
            => SendAsync("GET", "serverinfo", null, null, false, cancellationToken);

        public System.Threading.Tasks.Task<TokenData> LoginAsync(string fiware_service, string username, string password, string clientId, string clientSecret, string code, string redirectUri, string redirect_Uri, string refreshToken, string client_Secret, string client_Id, string refresh_Token)
            => LoginAsync(fiware_service, username, password, clientId, clientSecret, code, redirectUri, redirect_Uri, refreshToken, client_Secret, client_Id, refresh_Token, System.Threading.CancellationToken.None);

        /// <summary>
        /// The token request is form-encoded, not JSON: Form returns HttpContent, which SendAsync
        /// sends unchanged. Only non-null arguments become fields, each under its own name, so both
        /// spellings such as clientId and client_Id are sent when both are set. The Fiware-Service
        /// header goes with the request, and the reply is parsed as TokenData.
        /// </summary>
        public System.Threading.Tasks.Task<TokenData> LoginAsync(string fiware_service, string username, string password, string clientId, string clientSecret, string code, string redirectUri, string redirect_Uri, string refreshToken, string client_Secret, string client_Id, string refresh_Token, System.Threading.CancellationToken cancellationToken)
            => SendAsync<TokenData>("POST", "token", fiware_service, Form(("username", username), ("password", password), ("clientId", clientId), ("clientSecret", clientSecret), ("code", code), ("redirectUri", redirectUri), ("redirect_Uri", redirect_Uri), ("refreshToken", refreshToken), ("client_Secret", client_Secret), ("client_Id", client_Id), ("refresh_Token", refresh_Token)), cancellationToken);

        public System.Threading.Tasks.Task LogoutAsync(string fiware_service)
            => LogoutAsync(fiware_service, System.Threading.CancellationToken.None);

        /// <summary>
        /// A POST with no body. Only the Fiware-Service header and whatever the HttpClient adds by
        /// default go with it.
        /// </summary>
        public System.Threading.Tasks.Task LogoutAsync(string fiware_service, System.Threading.CancellationToken cancellationToken)
            => SendAsync("POST", "logout", fiware_service, null, false, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserPermission>> GetUserPermissionsAsync(string fiware_service, string userId, PermissionsMode? mode, string resources, System.Collections.Generic.IEnumerable<ResourceDto> resourcesDto)
            => GetUserPermissionsAsync(fiware_service, userId, mode, resources, resourcesDto, System.Threading.CancellationToken.None);

        /// <summary>
        /// userId is a string here and is escaped. mode and resources are added to the query only
        /// when they are set, with mode written as its ToString text.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserPermission>> GetUserPermissionsAsync(string fiware_service, string userId, PermissionsMode? mode, string resources, System.Collections.Generic.IEnumerable<ResourceDto> resourcesDto, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<UserPermission>>("GET", Query("users/" + Segment(userId) + "/permissions", ("mode", mode), ("resources", resources)), fiware_service, resourcesDto, cancellationToken);

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserPermission>> GetPermissionsAsyncPOSTAsync(string fiware_service, PermissionQueryBody body)
            => GetPermissionsAsyncPOSTAsync(fiware_service, body, System.Threading.CancellationToken.None);

        /// <summary>
        /// Sends the PermissionQueryBody as JSON with POST to permissions/evaluate and deserializes
        /// a collection of UserPermission.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserPermission>> GetPermissionsAsyncPOSTAsync(string fiware_service, PermissionQueryBody body, System.Threading.CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<UserPermission>>("POST", "permissions/evaluate", fiware_service, body, cancellationToken);

        public System.Threading.Tasks.Task<UserInfo> GetUserInfoAsync(string fiware_service)
            => GetUserInfoAsync(fiware_service, System.Threading.CancellationToken.None);

        public System.Threading.Tasks.Task<UserInfo> GetUserInfoAsync(string fiware_service, System.Threading.CancellationToken cancellationToken)
            => SendAsync<UserInfo>("GET", "userinfo", fiware_service, null, cancellationToken);

        public System.Threading.Tasks.Task ChangeUserPasswordAsync(string fiware_service, ChangeUserPasswordRequest body)
            => ChangeUserPasswordAsync(fiware_service, body, System.Threading.CancellationToken.None);

        /// <summary>
        /// A PUT to the fixed path credentials, with no user id in it. ChangeOtherUserPasswordAsync
        /// below sends the same body type to users/{userId}/credentials.
        /// </summary>
        public System.Threading.Tasks.Task ChangeUserPasswordAsync(string fiware_service, ChangeUserPasswordRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "credentials", fiware_service, body, false, cancellationToken);

        public System.Threading.Tasks.Task ChangeOtherUserPasswordAsync(string fiware_service, string userId, ChangeUserPasswordRequest body)
            => ChangeOtherUserPasswordAsync(fiware_service, userId, body, System.Threading.CancellationToken.None);

        /// <summary>
        /// This userId is a string and is escaped, unlike the Guid user ids of GetUserAsync and
        /// DeleteUserAsync.
        /// </summary>
        public System.Threading.Tasks.Task ChangeOtherUserPasswordAsync(string fiware_service, string userId, ChangeUserPasswordRequest body, System.Threading.CancellationToken cancellationToken)
            => SendAsync("PUT", "users/" + Segment(userId) + "/credentials", fiware_service, body, false, cancellationToken);

        /// <summary>
        /// Always passes readBody as true, so on success the text is non-null and is deserialized
        /// with Newtonsoft.Json's default settings. A non-2xx status throws ApiException before any
        /// parsing, and text that isn't valid JSON for T throws from Newtonsoft.Json instead.
        /// ConfigureAwait(false) keeps the continuation off the caller's synchronization context.
        /// </summary>
        private async System.Threading.Tasks.Task<T> SendAsync<T>(string method, string path, string? fiware_service, object? body, System.Threading.CancellationToken cancellationToken)
            => Newtonsoft.Json.JsonConvert.DeserializeObject<T>((await SendAsync(method, path, fiware_service, body, true, cancellationToken).ConfigureAwait(false))!)!;

        /// <summary>Sends one request; returns the response text when <paramref name="readBody"/> is set, else null.</summary>
        private async System.Threading.Tasks.Task<string?> SendAsync(string method, string path, string? fiware_service, object? body, bool readBody, System.Threading.CancellationToken cancellationToken)
        {
            // The using block disposes the request, and disposing the request disposes its
            // content. For uploads this closes the caller's FileParameter stream, so each file
            // stream serves one call. The URL is a plain concatenation of the base and the
            // relative path.
            using (var request = new System.Net.Http.HttpRequestMessage(new System.Net.Http.HttpMethod(method), _baseUrl + path))
            {
                // Calls that take a fiware_service parameter pass it straight through, and the
                // others pass null, so the header is added only when a value is given.
                if (fiware_service != null)
                    request.Headers.Add("Fiware-Service", fiware_service);
                // HttpContent from Multipart or Form is used as it is. Any other non-null body is
                // serialized by Newtonsoft.Json into UTF-8 text with Content-Type
                // application/json; charset=utf-8, and a null body leaves the request without
                // content. Testing for HttpContent first keeps prebuilt content from being
                // serialized as a JSON object.
                request.Content = body as System.Net.Http.HttpContent ?? (body == null ? null
                    : new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body), System.Text.Encoding.UTF8, "application/json"));
                // With the default completion option, HttpClient buffers the whole response before
                // returning, so the body is already downloaded even when readBody is false;
                // skipping the read only avoids turning it into a string. The using disposes the
                // response on every path, including the throw.
                using (var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    // A success without readBody ends here and returns null. Every failure goes on
                    // to read the body, whatever readBody says.
                    if (response.IsSuccessStatusCode && !readBody)
                        return null;
                    // The body is read before the status check so the error text can go into the
                    // exception. ReadAsStringAsync decodes using the charset in the response's
                    // Content-Type when one is given.
                    var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // The enum is cast to its numeric code for the message and the exception; for
                    // example, NotFound becomes 404.
                    var status = (int)response.StatusCode;
                    // IsSuccessStatusCode is true only for 200 through 299. A 404, a 500, or a 3xx
                    // that the handler did not follow all throw ApiException carrying the code and
                    // the raw response text.
                    if (!response.IsSuccessStatusCode)
                        throw new ApiException("The HTTP status code of the response was not expected (" + status + ").", status, text, null);
                    // Reached only on success with readBody set. The text may be empty if the
                    // server sent no body.
                    return text;
                }
            }
        }

        /// <summary>
        /// Uri.EscapeDataString percent-encodes every character outside the unreserved set, so '/',
        /// '?', '#', '&amp;' and spaces can't change the path or start a query; "a b" becomes
        /// "a%20b". A null value throws ArgumentNullException.
        /// </summary>
        private static string Segment(string value) => System.Uri.EscapeDataString(value);

        /// <summary>
        /// Adds the three shared filters in the fixed order type, name, owner, each only when it is
        /// not null: type null, name "ops" and owner "ann" give "groups?name=ops&amp;owner=ann".
        /// </summary>
        private static string Filter(string path, string type, string name, string owner)
            => Query(path, ("type", type), ("name", name), ("owner", owner));

        /// <summary>Appends the query values that are not null; bools go as true/false, enums by name.</summary>
        private static string Query(string path, params (string Name, object? Value)[] query)
        {
            // The first value written uses '?' and later ones use '&'. No path passed in here has
            // a query part yet, so a second '?' never appears.
            var separator = "?";
            foreach (var (name, value) in query)
            {
                // Null values are skipped without touching the separator, so leading nulls never
                // leave a stray "?&". An empty bool? arrives boxed as null and is skipped the same
                // way.
                if (value == null)
                    continue;
                // A bool is written in lowercase because its ToString gives "True" and "False".
                // Every other value uses its ToString text, and both go through Segment: ("name",
                // "a&b") becomes "name=a%26b". The names are fixed literals and are not escaped.
                path += separator + name + "=" + Segment(value is bool flag ? (flag ? "true" : "false") : value.ToString());
                separator = "&";
            }
            return path;
        }

        private static System.Net.Http.HttpContent Multipart(string field, FileParameter file)
        {
            // StreamContent reads file.Data from its current position when the request is sent,
            // and the stream is disposed along with the request.
            var content = new System.Net.Http.StreamContent(file.Data);
            // A missing content type falls back to application/octet-stream. A malformed one makes
            // MediaTypeHeaderValue.Parse throw FormatException before any request is sent.
            content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(file.ContentType ?? "application/octet-stream");
            // The collection initializer calls Add(content, name, fileName). A file without a name
            // is sent with the field name as its filename, for example "activationFile".
            return new System.Net.Http.MultipartFormDataContent { { content, field, file.FileName ?? field } };
        }

        /// <summary>
        /// Builds an application/x-www-form-urlencoded body from the non-null pairs, in the order
        /// given. With username "ann", password "pw" and the rest null, the body is
        /// "username=ann&amp;password=pw". If every value is null, the body is empty but still
        /// typed as a form.
        /// </summary>
        private static System.Net.Http.HttpContent Form(params (string Name, string? Value)[] fields)
        {
            var pairs = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            foreach (var (name, value) in fields)
                if (value != null)
                    pairs.Add(new System.Collections.Generic.KeyValuePair<string, string>(name, value));
            // FormUrlEncodedContent percent-encodes names and values and sends spaces as '+', so
            // "a b" becomes "a+b".
            return new System.Net.Http.FormUrlEncodedContent(pairs);
        }
    }
}
