using Volo.Abp.Reflection;

namespace IxvoLio.Abp.Todo.Permissions
{
    public class TodoPermissions
    {
        public const string GroupName = "Todo";

        public const string Default = GroupName;
        
        public const string Create = Default + ".Create";
        public const string Update = Default + ".Update";
        public const string Delete = Default + ".Delete";

        /// <summary>
        /// Returns the public constants found by reflection, including GroupName, whose value
        /// equals Default.
        /// </summary>
        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(TodoPermissions));
        }
    }
}
