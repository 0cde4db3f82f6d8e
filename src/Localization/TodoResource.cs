/*
 * An empty class that serves only as a type to refer to.
 */
namespace IxvoLio.Abp.Todo.Localization
{
    public class TodoResource
    {

    }
}
