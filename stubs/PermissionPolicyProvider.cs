// Stand-in for ABP's permission-based policy provider (package not served here): a policy name that
// nothing registered is met by a signed-in caller who holds that name as a permission claim.
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Options;

namespace Volo.Abp.Authorization;

public class PermissionPolicyProvider : DefaultAuthorizationPolicyProvider
{
    public const string PermissionClaimType = "permission";

    public PermissionPolicyProvider(IOptions<AuthorizationOptions> options)
        : base(options)
    {
    }

    public override async Task<AuthorizationPolicy?> GetPolicyAsync(string policyName)
    {
        return await base.GetPolicyAsync(policyName)
            ?? new AuthorizationPolicyBuilder()
                .RequireAuthenticatedUser()
                .RequireClaim(PermissionClaimType, policyName)
                .Build();
    }
}
