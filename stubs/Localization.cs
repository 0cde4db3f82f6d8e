// Stand-in for Volo.Abp.Localization: keeps a resource and a name; nothing displays it, so no texts ship.
namespace Volo.Abp.Localization
{
    public class LocalizableString(Type resourceType, string name)
    {
        public Type ResourceType { get; } = resourceType;
        public string Name { get; } = name;

        public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
    }
}
