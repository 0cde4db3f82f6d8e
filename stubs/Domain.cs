// Stand-in for Volo.Abp.Ddd.Domain.
namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException : Exception, IHasHttpStatusCode
    {
        public int HttpStatusCode => 404;
    }

    // The same fields as the DTO.
    public abstract class FullAuditedAggregateRoot<TKey> : FullAuditedEntityDto<TKey>
    {

    }
}
