// Stand-in for Volo.Abp.Ddd.Application, with the routes that ABP's auto API would give.
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Mapster;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.Application.Services
{
    [Controller]
    public abstract class CrudAppService<TEntity, TEntityDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(IServiceProvider services,
        string getPolicyName, string getListPolicyName, string createPolicyName, string updatePolicyName, string deletePolicyName)
        : ITransientDependency
        where TEntity : FullAuditedAggregateRoot<TKey>
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        protected DbContext DbContext { get; } = services.GetRequiredService<DbContext>();
        protected CurrentUser CurrentUser { get; } = services.GetRequiredService<CurrentUser>();

        [HttpGet("{id}")]
        public virtual async Task<TEntityDto> GetAsync(TKey id) => await MapToDtoAsync(await GetEntityAsync(id, getPolicyName));

        [HttpGet]
        public virtual Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input) => GetListAsync(input, e => true);

        [NonAction]
        public async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input, Expression<Func<TEntity, bool>> predicate)
        {
            CheckPolicy(getListPolicyName);
            // This stub filters out deleted rows explicitly, whereas ABP applies its soft-delete
            // data filter automatically.
            var query = CreateFilteredQuery(input).Where(e => !e.IsDeleted).Where(predicate);
            var entities = await query.OrderBy(input.Sorting.IsNullOrWhiteSpace() ? "CreationTime desc" : input.Sorting)
                .Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync();
            return new(await query.CountAsync(), entities.Adapt<List<TEntityDto>>());
        }

        [HttpPost]
        public virtual async Task<TEntityDto> CreateAsync([FromBody] TCreateInput input)
        {
            CheckPolicy(createPolicyName);
            var entity = DbContext.Add(MapToEntity(input)).Entity;
            (entity.CreationTime, entity.CreatorId) = (DateTime.Now, CurrentUser.Id);
            return await MapToDtoAsync(entity);
        }

        [HttpPut("{id}")]
        public virtual async Task<TEntityDto> UpdateAsync(TKey id, [FromBody] TUpdateInput input)
        {
            var entity = input.Adapt(await GetEntityAsync(id, updatePolicyName));
            (entity.LastModificationTime, entity.LastModifierId) = (DateTime.Now, CurrentUser.Id);
            return await MapToDtoAsync(entity);
        }

        [HttpDelete("{id}")]
        public virtual async Task DeleteAsync(TKey id)
        {
            var entity = await GetEntityAsync(id, deletePolicyName);
            // Only IsDeleted is set here, whereas ABP's soft delete also records DeletionTime and
            // DeleterId.
            entity.IsDeleted = true;
            await DbContext.SaveChangesAsync();
        }

        protected virtual IQueryable<TEntity> CreateFilteredQuery(TGetListInput input) => DbContext.Set<TEntity>();

        protected virtual TEntity MapToEntity(TCreateInput input) => input.Adapt<TEntity>();

        private void CheckPolicy(string policyName) => services.GetRequiredService<PermissionChecker>().Check(policyName);

        private async Task<TEntity> GetEntityAsync(TKey id, string policyName)
        {
            CheckPolicy(policyName);
            return await DbContext.FindAsync<TEntity>(id) is { IsDeleted: false } entity ? entity : throw new EntityNotFoundException();
        }

        // Saves, then loads the references that the DTO nests.
        private async Task<TEntityDto> MapToDtoAsync(TEntity entity)
        {
            await DbContext.SaveChangesAsync();
            foreach (var reference in DbContext.Entry(entity).References)
            {
                await reference.LoadAsync();
            }
            return entity.Adapt<TEntityDto>();
        }
    }
}
