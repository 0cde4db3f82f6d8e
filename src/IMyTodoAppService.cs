/*
 * Declares three paged queries, each taking a list-request DTO and returning a PagedResultDto of
 * instances, to-task items or to-read items.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Todo
{
    public interface IMyTodoAppService : IApplicationService
    {
        Task<PagedResultDto<InstanceDto>> GetMyInstanceListAsync(InstanceListDto input);
        Task<PagedResultDto<ToTaskDto>> GetMyToTaskListAsync(ToTaskListDto input);
        Task<PagedResultDto<ToReadDto>> GetMyToReadListAsync(ToReadListDto input);
    }
}
