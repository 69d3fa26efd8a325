namespace Mitevex.ApiClient.Realm
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface IRealmManagementApiClient
    {
        /// <summary>
        ///             Returns all existing license activation nonces. A nonce is used to ensure license is unique.
        /// A license can be generated elsewhere requiring the given nonce.
        /// 
        /// </summary>
        /// <returns>List of license and activation nonces returned</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ActivationInfoDto>> ActivationAllGETAsync();
    
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <summary>
        ///             Returns all existing license activation nonces. A nonce is used to ensure license is unique.
        /// A license can be generated elsewhere requiring the given nonce.
        /// 
        /// </summary>
        /// <returns>List of license and activation nonces returned</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ActivationInfoDto>> ActivationAllGETAsync(System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Post all license activation files into the realm. 
        /// WARNING: This will restart the server.
        /// 
        /// </summary>
        /// <returns>File stored in the realm</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ActivationInfoDto>> ActivationAllPOSTAsync(FileParameter activationFile);
    
        /// <summary>
        ///             Post all license activation files into the realm. 
        /// WARNING: This will restart the server.
        /// 
        /// </summary>
        /// <returns>File stored in the realm</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ActivationInfoDto>> ActivationAllPOSTAsync(FileParameter activationFile, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Returns content of given license activation file as a JSON data structure.
        /// 
        /// </summary>
        /// <returns>License and nonce</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ActivationInfoDto> ActivationGETAsync(string fileName);
    
        /// <summary>
        ///             Returns content of given license activation file as a JSON data structure.
        /// 
        /// </summary>
        /// <returns>License and nonce</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ActivationInfoDto> ActivationGETAsync(string fileName, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Deletes given license activation file if exists. Note that this only deletes the file, not the license itself whose certiticate is used to generate the activation file.
        /// This does not restart the server.
        /// 
        /// </summary>
        /// <returns>Activation file deleted</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ActivationInfoDto> ActivationDELETEAsync(string fileName);
    
        /// <summary>
        ///             Deletes given license activation file if exists. Note that this only deletes the file, not the license itself whose certiticate is used to generate the activation file.
        /// This does not restart the server.
        /// 
        /// </summary>
        /// <returns>Activation file deleted</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ActivationInfoDto> ActivationDELETEAsync(string fileName, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        ///             Returns all file contents present in /storage/share/download/realm/approot/client_download directory.
        /// 
        /// </summary>
        /// <returns>File contents read</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<FileReadResultDto>> DownloadAllAsync(string fileName);

        /// <summary>
        ///             Returns all file contents present in /storage/share/download/realm/approot/client_download directory.
        /// 
        /// </summary>
        /// <returns>File contents read</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<FileReadResultDto>> DownloadAllAsync(string fileName, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Returns all existing license activation nonces. A nonce is used to ensure license is unique.
        /// A license can be generated elsewhere requiring the given nonce.
        /// 
        /// </summary>
        /// <returns>List of license and activation nonces returned</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CertificateInfoDto>> CertificateAllAsync();
    
        /// <returns>License and nonce</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CertificateInfoDto>> CertificateAllAsync(System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Post all license certificate files into the application realm. 
        /// WARNING: This will restart the server.
        /// 
        /// </summary>
        /// <returns>File stored in the realm</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CertificateInfoDto> CertificatePOSTAsync(FileParameter x509File);
    
        /// <summary>
        ///             Post all license certificate files into the application realm. 
        /// WARNING: This will restart the server.
        /// 
        /// </summary>
        /// <returns>File stored in the realm</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CertificateInfoDto> CertificatePOSTAsync(FileParameter x509File, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Returns content of given license certificate file as a JSON data structure.
        /// 
        /// </summary>
        /// <returns>License and nonce</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CertificateInfoDto> CertificateGETAsync(string fileName);
    
        /// <summary>
        ///             Returns content of given license certificate file as a JSON data structure.
        /// 
        /// </summary>
        /// <returns>License and nonce</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CertificateInfoDto> CertificateGETAsync(string fileName, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Deletes given license certificate file if exists. Note that this only deletes the file, not the license itself.
        /// This does not restart the server.
        /// 
        /// </summary>
        /// <returns>Activation file deleted</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CertificateInfoDto> CertificateDELETEAsync(string fileName);
    
        /// <summary>
        ///             Deletes given license certificate file if exists. Note that this only deletes the file, not the license itself.
        /// This does not restart the server.
        /// 
        /// </summary>
        /// <returns>Activation file deleted</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CertificateInfoDto> CertificateDELETEAsync(string fileName, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        ///             Returns a file present in /storage/share/download/realm/approot/client_download directory.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DownloadAsync(string fileName);

        /// <summary>
        ///             Returns a file present in /storage/share/download/realm/approot/client_download directory.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DownloadAsync(string fileName, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns IAM protection API registration for an agent.
        /// 
        /// </summary>
        /// <remarks>
        /// This endpoint will creates a Keycloak client with or without client UUID.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IClient> CreateAgentClientAsync(string fiware_service, ClientDto body);

        /// <summary>
        /// Returns IAM protection API registration for an agent.
        /// 
        /// </summary>
        /// <remarks>
        /// This endpoint will creates a Keycloak client with or without client UUID.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IClient> CreateAgentClientAsync(string fiware_service, ClientDto body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns IAM protection API registration for an agent.
        /// 
        /// </summary>
        /// <remarks>
        /// This endpoint will retrieves a Keycloak client with or without client UUID.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IClient> GetAgentClientAsync(string fiware_service, string clientId);

        /// <summary>
        /// Returns IAM protection API registration for an agent.
        /// 
        /// </summary>
        /// <remarks>
        /// This endpoint will retrieves a Keycloak client with or without client UUID.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IClient> GetAgentClientAsync(string fiware_service, string clientId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns IAM protection API registration for an agent.
        /// 
        /// </summary>
        /// <remarks>
        /// This endpoint will update a Keycloak client with or without client UUID.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdateAgentClientAsync(string fiware_service, string clientId, ClientDto body);

        /// <summary>
        /// Returns IAM protection API registration for an agent.
        /// 
        /// </summary>
        /// <remarks>
        /// This endpoint will update a Keycloak client with or without client UUID.
        /// </remarks>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdateAgentClientAsync(string fiware_service, string clientId, ClientDto body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Returns the realm's hardware ID generated by RIS which will be read by the certificate generator to create the certificate for the realm.
        /// Needed for license provisioning.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task HardwareIdAsync();
    
        /// <summary>
        ///             Returns the realm's hardware ID generated by RIS which will be read by the certificate generator to create the certificate for the realm.
        /// Needed for license provisioning.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task HardwareIdAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns validation results from Keycloak as JSON, which has been stored into a memory cache for 6 hours.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.IDictionary<string, object>> ValidationAsync();

        /// <summary>
        /// Returns validation results from Keycloak as JSON, which has been stored into a memory cache for 6 hours.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.IDictionary<string, object>> ValidationAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        ///             Creates a new realm. Provide a valid license before using this.
        /// Note: This will cause the restart of the server and initialization of the realm.
        /// 
        /// </summary>
        /// <returns>A new realm is initialized</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RealmInitializationContext> CreateRealmAsync(RealmCreationRequest body);
    
        /// <summary>
        ///             Creates a new realm. Provide a valid license before using this.
        /// Note: This will cause the restart of the server and initialization of the realm.
        /// 
        /// </summary>
        /// <returns>A new realm is initialized</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RealmInitializationContext> CreateRealmAsync(RealmCreationRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Returns the realms in records present.
        /// 
        /// </summary>
        /// <returns>Container object containing a reference for every realm</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<RealmInfoResponse>> GetAllRealmsAsync();
    
        /// <summary>
        ///             Returns the realms in records present.
        /// 
        /// </summary>
        /// <returns>Container object containing a reference for every realm</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<RealmInfoResponse>> GetAllRealmsAsync(System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Deletes the given realm. The realm is removed from the auth namespace Kafka system topic and this eliminates all its older traces. 
        /// Required Keycloak roles: admin
        /// 
        /// </summary>
        /// <returns>The realm was successfully deleted.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteRealmAsync(string name);
    
        /// <summary>
        ///             Deletes the given realm. The realm is removed from the auth namespace Kafka system topic and this eliminates all its older traces. 
        /// Required Keycloak roles: admin
        /// 
        /// </summary>
        /// <returns>The realm was successfully deleted.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteRealmAsync(string name, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Returns the realm information of an existing realm.
        /// 
        /// </summary>
        /// <returns>Realm information object for the existing realm</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RealmInfoResponse> GetRealmAsync(string name);
    
        /// <summary>
        ///             Returns the realm information of an existing realm.
        /// 
        /// </summary>
        /// <returns>Realm information object for the existing realm</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RealmInfoResponse> GetRealmAsync(string name, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             Change the authorization mode of the realm and will be reflected in the Defaults topic in auth namespace Kafka system topic.
        /// Required Keycloak roles: admin
        /// 
        /// </summary>
        /// <returns>The realm was successfully deleted.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ChangeRealmAuthorizationModeTaskAsync(ChangeAuthorizationRequest body);
    
        /// <summary>
        ///             Change the authorization mode of the realm and will be reflected in the Defaults topic in auth namespace Kafka system topic.
        /// Required Keycloak roles: admin
        /// 
        /// </summary>
        /// <returns>The realm was successfully deleted.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ChangeRealmAuthorizationModeTaskAsync(ChangeAuthorizationRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        ///             This API path will be used by the assign keycloak roles script. This will generate keycloak roles for admin / guest scope for every realm that exists.
        /// 
        /// </summary>
        /// <returns>The Keycloak Roles are assigned.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task AssignRolesAsync();
    
        /// <summary>
        ///             This API path will be used by the assign keycloak roles script. This will generate keycloak roles for admin / guest scope for every realm that exists.
        /// 
        /// </summary>
        /// <returns>The Keycloak Roles are assigned.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task AssignRolesAsync(System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent Creates a new group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreateGroupAsync(string fiware_service, GroupRequest body);
    
        /// <summary>
        /// Agent Creates a new group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreateGroupAsync(string fiware_service, GroupRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a group list
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IGroup>> GetGroupsAsync(string fiware_service, string type, string name, string owner);
    
        /// <summary>
        /// Agent retrieves a group list
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IGroup>> GetGroupsAsync(string fiware_service, string type, string name, string owner, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a new group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IGroup> GetGroupAsync(string fiware_service, System.Guid groupId);
    
        /// <summary>
        /// Agent retrieves a new group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IGroup> GetGroupAsync(string fiware_service, System.Guid groupId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent updates a group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdateGroupAsync(string fiware_service, System.Guid groupId, GroupRequest body);
    
        /// <summary>
        /// Agent updates a group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdateGroupAsync(string fiware_service, System.Guid groupId, GroupRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent deletes a group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteGroupAsync(string fiware_service, System.Guid groupId);
    
        /// <summary>
        /// Agent deletes a group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteGroupAsync(string fiware_service, System.Guid groupId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent retrieves a list of users in a group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IUser>> GetUsersInGroupAsync(string fiware_service, System.Guid groupId);

        /// <summary>
        /// Agent retrieves a list of users in a group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IUser>> GetUsersInGroupAsync(string fiware_service, System.Guid groupId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent adds a user to a group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task AddUserToGroupAsync(string fiware_service, System.Guid groupId, System.Guid userId);
    
        /// <summary>
        /// Agent adds a user to a group
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task AddUserToGroupAsync(string fiware_service, System.Guid groupId, System.Guid userId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent deletes a user from a group.
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteUserFromGroupAsync(string fiware_service, System.Guid groupId, System.Guid userId);
    
        /// <summary>
        /// Agent deletes a user from a group.
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteUserFromGroupAsync(string fiware_service, System.Guid groupId, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent creates a new Permission
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreatePermissionAsync(string fiware_service, PermissionRequest body);

        /// <summary>
        /// Agent creates a new Permission
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreatePermissionAsync(string fiware_service, PermissionRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a list of permissions.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IPermission>> GetPermissionsAsyncGETAsync(string fiware_service, string type, string name, string owner, bool? includeResources, bool? includePolicies, bool? includeScopes);
    
        /// <summary>
        /// Agent retrieves a list of permissions.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IPermission>> GetPermissionsAsyncGETAsync(string fiware_service, string type, string name, string owner, bool? includeResources, bool? includePolicies, bool? includeScopes, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a permission
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IPermission> GetPermissionAsync(string fiware_service, System.Guid permissionId, string type, string name, string owner);
    
        /// <summary>
        /// Agent retrieves a permission
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IPermission> GetPermissionAsync(string fiware_service, System.Guid permissionId, string type, string name, string owner, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent updates a permission
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdatePermissionAsync(string fiware_service, System.Guid permissionId, PermissionRequest body);
    
        /// <summary>
        /// Agent updates a permission
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdatePermissionAsync(string fiware_service, System.Guid permissionId, PermissionRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent deletes a permission
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeletePermissionAsync(string fiware_service, System.Guid permissionId, string type, string name, string owner);
    
        /// <summary>
        /// Agent deletes a permission
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeletePermissionAsync(string fiware_service, System.Guid permissionId, string type, string name, string owner, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent creates a new policy
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreatePolicyAsync(string fiware_service, PolicyRequest body);
    
        /// <summary>
        /// Agent creates a new policy
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreatePolicyAsync(string fiware_service, PolicyRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a list of policy
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IPolicy>> GetPoliciesAsync(string fiware_service, string type, string name, string owner);
    
        /// <summary>
        /// Agent retrieves a list of policy
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IPolicy>> GetPoliciesAsync(string fiware_service, string type, string name, string owner, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a policy
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IPolicy> GetPolicyAsync(string fiware_service, System.Guid policyId, string type, string name, string owner);
    
        /// <summary>
        /// Agent retrieves a policy
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IPolicy> GetPolicyAsync(string fiware_service, System.Guid policyId, string type, string name, string owner, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent update a policy
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdatePolicyAsync(string fiware_service, System.Guid policyId, PolicyRequest body);
    
        /// <summary>
        /// Agent update a policy
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdatePolicyAsync(string fiware_service, System.Guid policyId, PolicyRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent Deletes a policy
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeletePolicyAsync(string fiware_service, System.Guid policyId, string type, string name, string owner);
    
        /// <summary>
        /// Agent Deletes a policy
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeletePolicyAsync(string fiware_service, System.Guid policyId, string type, string name, string owner, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent creates a new resource
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreateResourceAsync(string fiware_service, ResourceRequest body);

        /// <summary>
        /// Agent creates a new resource
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreateResourceAsync(string fiware_service, ResourceRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent retrieves a list of resource.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IResource>> GetResourcesAsync(string fiware_service, string type, string name, string owner);
    
        /// <summary>
        /// Agent retrieves a list of resource.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IResource>> GetResourcesAsync(string fiware_service, string type, string name, string owner, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a resource.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IResource> GetResourceAsync(string fiware_service, string resourceId);
    
        /// <summary>
        /// Agent retrieves a resource.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IResource> GetResourceAsync(string fiware_service, string resourceId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent updates a resource.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdateResourceAsync(string fiware_service, string resourceId, ResourceRequest body);
    
        /// <summary>
        /// Agent updates a resource.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdateResourceAsync(string fiware_service, string resourceId, ResourceRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent deletes a resource by specific name.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteResourceByNameAsync(string fiware_service, string resourceId);
    
        /// <summary>
        /// Agent deletes a resource by specific name.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteResourceByNameAsync(string fiware_service, string resourceId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent creates a new role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RolePOSTAsync(RoleRequest body);
    
        /// <summary>
        /// Agent creates a new role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RolePOSTAsync(RoleRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a list of roles
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RoleGETAsync(string type, string name, string owner);
    
        /// <summary>
        /// Agent retrieves a list of roles
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RoleGETAsync(string type, string name, string owner, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RoleGET2Async(System.Guid roleId);
    
        /// <summary>
        /// Agent retrieves a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RoleGET2Async(System.Guid roleId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent updates a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RolePATCHAsync(System.Guid roleId, RoleRequest body);
    
        /// <summary>
        /// Agent updates a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RolePATCHAsync(System.Guid roleId, RoleRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent deletes a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RoleDELETEAsync(System.Guid roleId);
    
        /// <summary>
        /// Agent deletes a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RoleDELETEAsync(System.Guid roleId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a list of users for a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersGETAsync(System.Guid roleId);
    
        /// <summary>
        /// Agent retrieves a list of users for a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersGETAsync(System.Guid roleId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent assigns users to a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersPATCHAsync(System.Guid roleId, System.Guid userId);
    
        /// <summary>
        /// Agent assigns users to a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersPATCHAsync(System.Guid roleId, System.Guid userId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent removes users from a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersDELETEAsync(System.Guid roleId, System.Guid userId);
    
        /// <summary>
        /// Agent removes users from a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersDELETEAsync(System.Guid roleId, System.Guid userId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a list of groups for a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GroupsGETAsync(System.Guid roleId);
    
        /// <summary>
        /// Agent retrieves a list of groups for a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GroupsGETAsync(System.Guid roleId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent assigns groups to a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GroupsPATCHAsync(System.Guid roleId, System.Guid groupId);
    
        /// <summary>
        /// Agent assigns groups to a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GroupsPATCHAsync(System.Guid roleId, System.Guid groupId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent removes groups from a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GroupsDELETEAsync(System.Guid roleId, System.Guid groupId);
    
        /// <summary>
        /// Agent removes groups from a role
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GroupsDELETEAsync(System.Guid roleId, System.Guid groupId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent creates a new Scope
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreateScopeAsync(string fiware_service, ScopeRequest body);

        /// <summary>
        /// Agent creates a new Scope
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreateScopeAsync(string fiware_service, ScopeRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a list of Scope.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IScope>> GetScopesAsync(string fiware_service, string type, string name, string owner);
    
        /// <summary>
        /// Agent retrieves a list of Scope.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IScope>> GetScopesAsync(string fiware_service, string type, string name, string owner, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a Scope.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IScope> GetScopeAsync(string fiware_service, System.Guid scopeId);
    
        /// <summary>
        /// Agent retrieves a Scope.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IScope> GetScopeAsync(string fiware_service, System.Guid scopeId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent updates a Scope
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdatePolicyAsync2Async(string fiware_service, System.Guid scopeId, ScopeRequest body);
    
        /// <summary>
        /// Agent updates a Scope
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdatePolicyAsync2Async(string fiware_service, System.Guid scopeId, ScopeRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent deletes a Scope'
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteScopeAsync(string fiware_service, System.Guid scopeId);
    
        /// <summary>
        /// Agent deletes a Scope'
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteScopeAsync(string fiware_service, System.Guid scopeId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent creates a new ticket
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreateTicketAsync(string fiware_service, TicketRequest body);

        /// <summary>
        /// Agent creates a new ticket
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreateTicketAsync(string fiware_service, TicketRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a list of tickets
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ITicket>> GetTicketsAsync(string fiware_service);
    
        /// <summary>
        /// Agent retrieves a list of tickets
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ITicket>> GetTicketsAsync(string fiware_service, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a ticket
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ITicket> GetTicketAsync(string fiware_service, System.Guid ticketId);
    
        /// <summary>
        /// Agent retrieves a ticket
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ITicket> GetTicketAsync(string fiware_service, System.Guid ticketId, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent deletes a ticket
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteTicketAsync(string fiware_service, System.Guid ticketId);
    
        /// <summary>
        /// Agent deletes a ticket
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteTicketAsync(string fiware_service, System.Guid ticketId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent Creates new user via API
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreateUserAsync(string fiware_service, UserRequest body);

        /// <summary>
        /// Agent Creates new user via API
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CreateUserAsync(string fiware_service, UserRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent gets unmanaged users through the API
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IUser>> GetUsersAsync(string fiware_service, string type, string name, string owner);
    
        /// <summary>
        /// Agent gets unmanaged users through the API
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<IUser>> GetUsersAsync(string fiware_service, string type, string name, string owner, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent gets unmanaged user through the API
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IUser> GetUserAsync(string fiware_service, System.Guid userId);
    
        /// <summary>
        /// Agent gets unmanaged user through the API
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<IUser> GetUserAsync(string fiware_service, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent updates an unmanaged user
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdateUserAsync(string fiware_service, System.Guid userId, UserRequest body);

        /// <summary>
        /// Agent updates an unmanaged user
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UpdateUserAsync(string fiware_service, System.Guid userId, UserRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent resets an unmanaged users' password.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ResetPasswordAsync(string fiware_service, System.Guid userId, UserCredentialRequest body);

        /// <summary>
        /// Agent resets an unmanaged users' password.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ResetPasswordAsync(string fiware_service, System.Guid userId, UserCredentialRequest body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent deletes an unmanaged user
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteUserAsync(string fiware_service, System.Guid userId);
    
        /// <summary>
        /// Agent deletes an unmanaged user
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DeleteUserAsync(string fiware_service, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns server info
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetServerInfoAsync();

        /// <summary>
        /// Returns server info
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task GetServerInfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Create a token for the Agent and subsequently encode a JWT with that token which has been generated as a response. If a server provides a clientId and clientSecret that matches that of RIS, the response will be returned.
        /// 
        /// clientId can be any one of:
        /// - nv-agent-management-ticket-<realmName> : For agent management
        /// - nv-authorization-ticket-<realmName> : For authorization
        /// Client secret is a UUID generated in RIS. This a temporary client secret.
        /// 
        /// </summary>
        /// <returns>Returns authentication token and client secret to authenticate.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<TokenData> LoginAsync(string fiware_service, string username, string password, string clientId, string clientSecret, string code, string redirectUri, string redirect_Uri, string refreshToken, string client_Secret, string client_Id, string refresh_Token);

        /// <summary>
        /// Create a token for the Agent and subsequently encode a JWT with that token which has been generated as a response. If a server provides a clientId and clientSecret that matches that of RIS, the response will be returned.
        /// 
        /// clientId can be any one of:
        /// - nv-agent-management-ticket-<realmName> : For agent management
        /// - nv-authorization-ticket-<realmName> : For authorization
        /// Client secret is a UUID generated in RIS. This a temporary client secret.
        /// 
        /// </summary>
        /// <returns>Returns authentication token and client secret to authenticate.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<TokenData> LoginAsync(string fiware_service, string username, string password, string clientId, string clientSecret, string code, string redirectUri, string redirect_Uri, string refreshToken, string client_Secret, string client_Id, string refresh_Token, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// For logout
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task LogoutAsync(string fiware_service);

        /// <summary>
        /// For logout
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task LogoutAsync(string fiware_service, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a list of resource permissions by this user. This endpoint acts like an RPT request.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserPermission>> GetUserPermissionsAsync(string fiware_service, string userId, PermissionsMode? mode, string resources, System.Collections.Generic.IEnumerable<ResourceDto> resourcesDto);
    
        /// <summary>
        /// Agent retrieves a list of resource permissions by this user. This endpoint acts like an RPT request.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserPermission>> GetUserPermissionsAsync(string fiware_service, string userId, PermissionsMode? mode, string resources, System.Collections.Generic.IEnumerable<ResourceDto> resourcesDto, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a list of resource permissions for the authenticated user. This endpoint acts like a UMA RPT request.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserPermission>> GetPermissionsAsyncPOSTAsync(string fiware_service, PermissionQueryBody body);

        /// <summary>
        /// Agent retrieves a list of resource permissions for the authenticated user. This endpoint acts like a UMA RPT request.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserPermission>> GetPermissionsAsyncPOSTAsync(string fiware_service, PermissionQueryBody body, System.Threading.CancellationToken cancellationToken);
    
        /// <summary>
        /// Agent retrieves a basic information of current user.
        /// 
        /// </summary>
        /// <returns>Returns basic user information of current authenticated user.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UserInfo> GetUserInfoAsync(string fiware_service);

        /// <summary>
        /// Agent retrieves a basic information of current user.
        /// 
        /// </summary>
        /// <returns>Returns basic user information of current authenticated user.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UserInfo> GetUserInfoAsync(string fiware_service, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent updates an user's credentials, including changing their passwords or enable / disable 2FA through the TOTP.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ChangeUserPasswordAsync(string fiware_service, ChangeUserPasswordRequest body);

        /// <summary>
        /// Agent updates an user's credentials, including changing their passwords or enable / disable 2FA through the TOTP.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ChangeUserPasswordAsync(string fiware_service, ChangeUserPasswordRequest body, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Agent updates an user's credentials, including changing their passwords or enable / disable 2FA through the TOTP.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ChangeOtherUserPasswordAsync(string fiware_service, string userId, ChangeUserPasswordRequest body);

        /// <summary>
        /// Agent updates an user's credentials, including changing their passwords or enable / disable 2FA through the TOTP.
        /// 
        /// </summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ChangeOtherUserPasswordAsync(string fiware_service, string userId, ChangeUserPasswordRequest body, System.Threading.CancellationToken cancellationToken);
    }

    /// <summary>
    /// If Permissions is specified, the response will be an array of Permission; otherwise, it will be an either RPT or Decision response.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum PermissionsMode
    {

        [System.Runtime.Serialization.EnumMember(Value = @"Decision")]
        Decision = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Permissions")]
        Permissions = 1,

    }
}

#pragma warning restore 1591
