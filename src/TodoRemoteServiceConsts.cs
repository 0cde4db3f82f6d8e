namespace IxvoLio.Abp.Todo
{
    /// <summary>
    /// Both names hold the same value, so a client proxy and the module resolve to one remote
    /// service.
    /// </summary>
    public class TodoRemoteServiceConsts
    {
        public const string RemoteServiceName = "TodoService";

        public const string ModuleName = "TodoService";
    }
}
