using System.Linq.Dynamic.Core;
using IxvoLio.Abp.Todo.Permissions;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Todo
{
    public abstract class TodoCrudAppService<TEntity, TEntityDto, TGetListInput, TCreateInput, TUpdateInput>(IServiceProvider services)
        : CrudAppService<TEntity, TEntityDto, Guid, TGetListInput, TCreateInput, TUpdateInput>(services,
            TodoPermissions.Default, TodoPermissions.Default, TodoPermissions.Create, TodoPermissions.Update, TodoPermissions.Delete)
        where TEntity : FullAuditedAggregateRoot<Guid>
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        // Filters of every list; @0 is its input.
        protected const string FlagAndDates =
            "(@0.Flag == null || Flag == @0.Flag) && (@0.StartOn == null || CreationTime >= @0.StartOn) && (@0.EndOn == null || CreationTime <= @0.EndOn)";

        /// <summary>
        /// An id with no configured user gives default, which leaves both names null.
        /// </summary>
        protected (string, string) NamesOf(Guid userId) => CurrentUser.Find(userId) is { } user ? (user.UserName, user.Name) : default;
    }

    [Route("api/app/instance")]
    public class InstanceAppService(IServiceProvider services)
        : TodoCrudAppService<Instance, InstanceDto, InstanceListDto, CreateInstanceDto, UpdateInstanceDto>(services)
    {
        protected override Instance MapToEntity(CreateInstanceDto input)
        {
            // Mapping runs first so that From is set before its names are looked up; updates go
            // through Adapt and skip this lookup.
            var instance = base.MapToEntity(input);
            (instance.FromUserName, instance.FromName) = NamesOf(instance.From);
            return instance;
        }

        /// <summary>
        /// A null input field skips its clause, so Filter=Lea matches the title Leave by substring
        /// while Category must match exactly. Dynamic LINQ checks the field names only when it
        /// parses the string at run time.
        /// </summary>
        protected override IQueryable<Instance> CreateFilteredQuery(InstanceListDto input) => base.CreateFilteredQuery(input).Where(
            "(@0.Filter == null || Code.Contains(@0.Filter) || Title.Contains(@0.Filter) || Name.Contains(@0.Filter))"
            + " && (@0.Category == null || Category == @0.Category) && " + FlagAndDates, input);
    }

    public abstract class TodoItemAppService<TEntity, TEntityDto, TGetListInput, TCreateInput, TUpdateInput>(IServiceProvider services)
        : TodoCrudAppService<TEntity, TEntityDto, TGetListInput, TCreateInput, TUpdateInput>(services)
        where TEntity : TodoItem
        where TGetListInput : PagedAndSortedResultRequestDto, new()
    {
        /// <summary>
        /// Runs CreateAsync on each input in turn, each with its own permission check and save, so
        /// the results keep input order and a failure leaves the earlier items saved.
        /// </summary>
        [HttpPost("many")]
        public async Task<List<TEntityDto>> CreateManyAsync([FromBody] List<TCreateInput> inputs)
            => await inputs.ToAsyncEnumerable().Select(async (TCreateInput input, CancellationToken _) => await CreateAsync(input)).ToListAsync();

        /// <summary>
        /// The body is a JSON object keyed by entity id; an unknown id stops the batch with 404
        /// after the earlier updates are saved.
        /// </summary>
        [HttpPut("many")]
        public async Task<List<TEntityDto>> UpdateManyAsync([FromBody] Dictionary<Guid, TUpdateInput> inputs)
            => await inputs.ToAsyncEnumerable().Select(async (KeyValuePair<Guid, TUpdateInput> input, CancellationToken _) => await UpdateAsync(input.Key, input.Value)).ToListAsync();

        /// <summary>
        /// int.MaxValue puts every match on one page, newest first, and only Items is returned,
        /// without the total count.
        /// </summary>
        [HttpGet("list-by-instance-id")]
        public async Task<List<TEntityDto>> GetListByInstanceId(Guid instanceId)
            => (await GetListAsync(new TGetListInput { MaxResultCount = int.MaxValue }, e => e.InstanceId == instanceId)).Items;

        protected override TEntity MapToEntity(TCreateInput input)
        {
            var entity = base.MapToEntity(input);
            (entity.ToUserName, entity.ToName) = NamesOf(entity.To);
            return entity;
        }

        /// <summary>
        /// Include nests the parent Instance in each listed DTO. Submitter=Reader matches when the
        /// sender's user name or display name on the parent instance is Reader.
        /// </summary>
        protected override IQueryable<TEntity> CreateFilteredQuery(TGetListInput input) => base.CreateFilteredQuery(input).Include(e => e.Instance).Where(
            "(@0.Filter == null || Code.Contains(@0.Filter) || Instance.Title.Contains(@0.Filter)) && (@0.Category == null || Instance.Category == @0.Category)"
            + " && (@0.Submitter == null || Instance.FromUserName == @0.Submitter || Instance.FromName == @0.Submitter) && " + FlagAndDates, input);
    }

    [Route("api/app/to-task")]
    public class ToTaskAppService(IServiceProvider services)
        : TodoItemAppService<ToTask, ToTaskDto, ToTaskListDto, CreateToTaskDto, UpdateToTaskDto>(services), IToTaskAppService
    {

    }

    [Route("api/app/to-read")]
    public class ToReadAppService(IServiceProvider services)
        : TodoItemAppService<ToRead, ToReadDto, ToReadListDto, CreateToReadDto, UpdateToReadDto>(services), IToReadAppService
    {

    }

    /// <summary>
    /// The attribute lets MVC expose this class, which neither ends in Controller nor derives from
    /// the attributed CRUD base.
    /// </summary>
    [Controller]
    [Route("api/app/my-todo")]
    public class MyTodoAppService(InstanceAppService instances, ToTaskAppService tasks, ToReadAppService notices, CurrentUser currentUser)
        : IMyTodoAppService
    {
        /// <summary>
        /// The called service still checks permissions, so an anonymous caller gets 401 before the
        /// null Id is ever compared.
        /// </summary>
        [HttpGet("my-instance-list")]
        public Task<PagedResultDto<InstanceDto>> GetMyInstanceListAsync(InstanceListDto input) => instances.GetListAsync(input, e => e.From == currentUser.Id);

        [HttpGet("my-to-task-list")]
        public Task<PagedResultDto<ToTaskDto>> GetMyToTaskListAsync(ToTaskListDto input) => tasks.GetListAsync(input, e => e.To == currentUser.Id);

        [HttpGet("my-to-read-list")]
        public Task<PagedResultDto<ToReadDto>> GetMyToReadListAsync(ToReadListDto input) => notices.GetListAsync(input, e => e.To == currentUser.Id);
    }
}
