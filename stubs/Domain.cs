// Stand-in for Volo.Abp.Ddd.Domain.
namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException : Exception, IHasHttpStatusCode
    {
        public int HttpStatusCode => 404;
    }

    // Id, the audit fields and IsDeleted, as the DTO has them.
    public abstract class FullAuditedAggregateRoot<TKey> : FullAuditedEntityDto<TKey>
    {

    }
}
