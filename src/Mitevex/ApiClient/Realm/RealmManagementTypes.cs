/*
 * Declares the shapes exchanged with the realm management server: an exception for replies outside
 * 2xx, a holder for files to upload, and JSON transfer classes whose Newtonsoft JsonProperty
 * attributes fix each property's wire name. Request classes pair with reply classes, and
 * IResource, IPolicy, IPermission and ITicket inherit their request class and add only an id, so
 * one object carries the request fields plus that id. Every class is partial, so further
 * declarations can add members. Under Newtonsoft's default settings, unset nullable properties are
 * written as explicit JSON nulls rather than left out.
 */
namespace Mitevex.ApiClient.Realm
{
    using System = global::System;

    /// <summary>A status outside 2xx from the realm management server.</summary>
    public partial class ApiException : System.Exception
    {
        /// <summary>
        /// Fixed at construction because the setter is private, so a catch block can branch on it,
        /// for example treating 404 as a missing entry.
        /// </summary>
        public int StatusCode { get; private set; }

        public string? Response { get; private set; }

        /// <summary>
        /// The base message appends status and body. For example, message "Failed", status 404 and
        /// response "none" give "Failed\n\nStatus: 404\nResponse: \nnone". A null response
        /// concatenates as empty text, so the message then ends right after "Response: \n".
        /// </summary>
        public ApiException(string message, int statusCode, string? response, System.Exception? innerException)
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + response, innerException)
        {
            StatusCode = statusCode;
            Response = response;
        }
    }

    /// <summary>A file to upload: its stream, file name and content type.</summary>
    public partial class FileParameter
    {
        /// <summary>
        /// Stores the stream reference as given, without copying, reading or rewinding it, so its
        /// position is whatever the caller left. The file name and content type may both be null.
        /// </summary>
        public FileParameter(System.IO.Stream data, string? fileName, string? contentType)
        {
            Data = data;
            FileName = fileName;
            ContentType = contentType;
        }

        public System.IO.Stream Data { get; private set; }

        public string? FileName { get; private set; }

        public string? ContentType { get; private set; }
    }

    public partial class ActivationInfoDto
    {
        [Newtonsoft.Json.JsonProperty("fileName")] public string? FileName { get; set; }
        [Newtonsoft.Json.JsonProperty("license")] public string? License { get; set; }
        [Newtonsoft.Json.JsonProperty("nonce")] public string? Nonce { get; set; }
    }

    public partial class CertificateInfoDto
    {
        [Newtonsoft.Json.JsonProperty("fileName")] public string? FileName { get; set; }
        [Newtonsoft.Json.JsonProperty("subject")] public string? Subject { get; set; }
        [Newtonsoft.Json.JsonProperty("thumbprint")] public string? Thumbprint { get; set; }
        /// <summary>
        /// A non-nullable DateTimeOffset, so if the field is missing from the JSON it reads as
        /// default(DateTimeOffset) rather than null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("notAfter")] public System.DateTimeOffset NotAfter { get; set; }
    }

    public partial class FileReadResultDto
    {
        [Newtonsoft.Json.JsonProperty("fileName")] public string? FileName { get; set; }
        [Newtonsoft.Json.JsonProperty("content")] public string? Content { get; set; }
    }

    public partial class ClientDto
    {
        [Newtonsoft.Json.JsonProperty("id")] public string? Id { get; set; }
        /// <summary>
        /// Has no secret member. Newtonsoft ignores unknown JSON fields by default, so reading a
        /// reply that holds a secret into this class silently drops it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("clientId")] public string? ClientId { get; set; }
    }

    public partial class IClient
    {
        [Newtonsoft.Json.JsonProperty("id")] public string? Id { get; set; }
        [Newtonsoft.Json.JsonProperty("clientId")] public string? ClientId { get; set; }
        /// <summary>
        /// A class, not an interface, despite the leading I, so Newtonsoft can instantiate it. It
        /// adds only the secret to the fields of ClientDto.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("secret")] public string? Secret { get; set; }
    }

    public partial class RealmCreationRequest
    {
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
    }

    public partial class RealmInitializationContext
    {
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
    }

    public partial class RealmInfoResponse
    {
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
        /// <summary>
        /// A free string rather than an enum, so any mode text the server sends is accepted and
        /// stored unchecked.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("authorizationMode")] public string? AuthorizationMode { get; set; }
    }

    public partial class ChangeAuthorizationRequest
    {
        /// <summary>
        /// The realm to change is named in the body here, not in a path segment.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("realm")] public string? Realm { get; set; }
        [Newtonsoft.Json.JsonProperty("authorizationMode")] public string? AuthorizationMode { get; set; }
    }

    public partial class GroupRequest
    {
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
    }

    public partial class IGroup
    {
        /// <summary>
        /// A Guid, so an id in the JSON that is not GUID text makes deserialization fail with an
        /// exception instead of yielding a value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")] public System.Guid Id { get; set; }
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
    }

    public partial class UserRequest
    {
        [Newtonsoft.Json.JsonProperty("username")] public string? Username { get; set; }
        [Newtonsoft.Json.JsonProperty("email")] public string? Email { get; set; }
        [Newtonsoft.Json.JsonProperty("password")] public string? Password { get; set; }
    }

    public partial class IUser
    {
        [Newtonsoft.Json.JsonProperty("id")] public System.Guid Id { get; set; }
        [Newtonsoft.Json.JsonProperty("username")] public string? Username { get; set; }
        [Newtonsoft.Json.JsonProperty("email")] public string? Email { get; set; }
    }

    public partial class UserCredentialRequest
    {
        [Newtonsoft.Json.JsonProperty("password")] public string? Password { get; set; }
    }

    public partial class ChangeUserPasswordRequest
    {
        [Newtonsoft.Json.JsonProperty("currentPassword")] public string? CurrentPassword { get; set; }
        [Newtonsoft.Json.JsonProperty("newPassword")] public string? NewPassword { get; set; }
        /// <summary>
        /// Nullable, so it has three states. Left unset, it is sent as an explicit null rather than
        /// false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("totp")] public bool? Totp { get; set; }
    }

    public partial class ScopeRequest
    {
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
    }

    public partial class IScope
    {
        [Newtonsoft.Json.JsonProperty("id")] public System.Guid Id { get; set; }
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
    }

    public partial class ResourceRequest
    {
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
        [Newtonsoft.Json.JsonProperty("type")] public string? Type { get; set; }
        [Newtonsoft.Json.JsonProperty("owner")] public string? Owner { get; set; }
        /// <summary>
        /// Scopes are referenced by plain strings here, while policies elsewhere use Guid lists. A
        /// null collection is sent as null, not as an empty array.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("scopes")] public System.Collections.Generic.ICollection<string>? Scopes { get; set; }
    }

    public partial class IResource : ResourceRequest
    {
        /// <summary>
        /// Unlike the other I-prefixed result classes, this id is a string, so any id text
        /// deserializes without conversion.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")] public string? Id { get; set; }
    }

    public partial class PolicyRequest
    {
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
        [Newtonsoft.Json.JsonProperty("type")] public string? Type { get; set; }
        /// <summary>
        /// Users and groups are referenced by Guid. Newtonsoft fills an ICollection&lt;T&gt; with a
        /// List&lt;T&gt; when reading.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("users")] public System.Collections.Generic.ICollection<System.Guid>? Users { get; set; }
        [Newtonsoft.Json.JsonProperty("groups")] public System.Collections.Generic.ICollection<System.Guid>? Groups { get; set; }
    }

    public partial class IPolicy : PolicyRequest
    {
        [Newtonsoft.Json.JsonProperty("id")] public System.Guid Id { get; set; }
    }

    public partial class PermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
        [Newtonsoft.Json.JsonProperty("type")] public string? Type { get; set; }
        [Newtonsoft.Json.JsonProperty("resources")] public System.Collections.Generic.ICollection<string>? Resources { get; set; }
        [Newtonsoft.Json.JsonProperty("scopes")] public System.Collections.Generic.ICollection<string>? Scopes { get; set; }
        /// <summary>
        /// Resources and scopes are referenced by string, while policies are referenced by Guid,
        /// matching the id types of IResource and IPolicy.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("policies")] public System.Collections.Generic.ICollection<System.Guid>? Policies { get; set; }
    }

    public partial class IPermission : PermissionRequest
    {
        [Newtonsoft.Json.JsonProperty("id")] public System.Guid Id { get; set; }
    }

    public partial class RoleRequest
    {
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
        [Newtonsoft.Json.JsonProperty("description")] public string? Description { get; set; }
    }

    public partial class TicketRequest
    {
        [Newtonsoft.Json.JsonProperty("resource")] public string? Resource { get; set; }
        [Newtonsoft.Json.JsonProperty("scope")] public string? Scope { get; set; }
        [Newtonsoft.Json.JsonProperty("requester")] public string? Requester { get; set; }
    }

    public partial class ITicket : TicketRequest
    {
        [Newtonsoft.Json.JsonProperty("id")] public System.Guid Id { get; set; }
    }

    public partial class TokenData
    {
        /// <summary>
        /// The snake_case wire names follow the OAuth 2.0 token response fields, unlike the
        /// camelCase names used elsewhere in this file.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("access_token")] public string? AccessToken { get; set; }
        [Newtonsoft.Json.JsonProperty("refresh_token")] public string? RefreshToken { get; set; }
        /// <summary>
        /// An int, so a reply without expires_in reads as 0 rather than null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("expires_in")] public int ExpiresIn { get; set; }
        [Newtonsoft.Json.JsonProperty("token_type")] public string? TokenType { get; set; }
    }

    public partial class UserInfo
    {
        [Newtonsoft.Json.JsonProperty("sub")] public string? Sub { get; set; }
        [Newtonsoft.Json.JsonProperty("preferred_username")] public string? PreferredUsername { get; set; }
        [Newtonsoft.Json.JsonProperty("email")] public string? Email { get; set; }
    }

    public partial class UserPermission
    {
        /// <summary>
        /// The wire names rsid and rsname are mapped one-to-one to these properties.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("rsid")] public string? Rsid { get; set; }
        [Newtonsoft.Json.JsonProperty("rsname")] public string? Rsname { get; set; }
        [Newtonsoft.Json.JsonProperty("scopes")] public System.Collections.Generic.ICollection<string>? Scopes { get; set; }
    }

    public partial class ResourceDto
    {
        [Newtonsoft.Json.JsonProperty("name")] public string? Name { get; set; }
    }

    public partial class PermissionQueryBody
    {
        /// <summary>
        /// Each entry carries only a name. For example, two resources a and b serialize as
        /// {"resources":[{"name":"a"},{"name":"b"}]}.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("resources")] public System.Collections.Generic.ICollection<ResourceDto>? Resources { get; set; }
    }
}
