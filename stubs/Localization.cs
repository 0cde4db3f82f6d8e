// Stand-in for Volo.Abp.Localization; no texts ship, nothing shows them.
namespace Volo.Abp.Localization
{
    public record LocalizableString(Type ResourceType, string Name)
    {
        public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
    }
}
