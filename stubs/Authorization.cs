// Stand-in for Volo.Abp.Authorization.
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {

    }

    public class AbpAuthorizationException(int httpStatusCode) : Exception, IHasHttpStatusCode
    {
        public int HttpStatusCode => httpStatusCode;
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    [ExposeServices(typeof(PermissionDefinitionProvider))]
    public abstract class PermissionDefinitionProvider : ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName);
    }

    public class PermissionDefinitionContext : Dictionary<string, PermissionGroupDefinition>, IPermissionDefinitionContext
    {
        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName) => this[name] = [];
    }

    // The names of the group's permissions.
    public class PermissionGroupDefinition : List<string>
    {
        public void AddPermission(string name, LocalizableString displayName) => Add(name);
    }

    public class PermissionChecker(IEnumerable<PermissionDefinitionProvider> providers, CurrentUser currentUser) : ITransientDependency
    {
        /// <summary>
        /// Unlike ABP's permission checker, whose IsGrantedAsync returns a bool, this one throws,
        /// and it takes grants only from the configured user's Permissions.
        /// </summary>
        public void Check(string name)
        {
            var context = new PermissionDefinitionContext();
            providers.ToList().ForEach(provider => provider.Define(context));
            if (!context.Values.Any(g => g.Contains(name)) || currentUser.User?.Permissions?.Contains(name) != true)
            {
                throw new AbpAuthorizationException(currentUser.User == null ? 401 : 403);
            }
        }
    }
}
