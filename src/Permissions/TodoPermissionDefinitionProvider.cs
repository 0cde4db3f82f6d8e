using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using IxvoLio.Abp.Todo.Localization;

namespace IxvoLio.Abp.Todo.Permissions
{
    public class TodoPermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public override void Define(IPermissionDefinitionContext context)
        {
            var todoGroup = context.AddGroup(TodoPermissions.GroupName, L("Permission:Todo"));

            todoGroup.AddPermission(TodoPermissions.Default, L("Permission:Todo"));

            todoGroup.AddPermission(TodoPermissions.Create, L("Permission:Create"));
            // Update is displayed with the Permission:Edit key.
            todoGroup.AddPermission(TodoPermissions.Update, L("Permission:Edit"));
            todoGroup.AddPermission(TodoPermissions.Delete, L("Permission:Delete"));
        }

        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<TodoResource>(name);
        }
    }
}
