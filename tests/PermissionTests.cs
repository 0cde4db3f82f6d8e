using IxvoLio.Abp.Todo.Permissions;
using Volo.Abp.Authorization.Permissions;

namespace IxvoLio.Abp.Todo.Tests
{
    public class PermissionTests
    {
        [Fact]
        public void Defines_the_Todo_group_and_its_permissions()
        {
            var context = new PermissionDefinitionContext();
            new TodoPermissionDefinitionProvider().Define(context);

            var group = Assert.Single(context.Groups);
            Assert.Equal("Todo", group.Name);
            string[] names = ["Todo", "Todo.Create", "Todo.Update", "Todo.Delete"];
            Assert.Equal(names, group.Permissions.Keys);
            Assert.Equal(names.Order(), TodoPermissions.GetAll().Distinct().Order());
        }
    }
}
