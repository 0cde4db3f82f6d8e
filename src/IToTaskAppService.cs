/*
 * Adds batch create, batch update and a by-instance lookup to the Guid-keyed CRUD contract for
 * to-task items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Todo
{
    public interface IToTaskAppService : ICrudAppService<ToTaskDto, System.Guid, ToTaskListDto, CreateToTaskDto, UpdateToTaskDto>
    {
        Task<List<ToTaskDto>> CreateManyAsync(List<CreateToTaskDto> inputs);
        /// <summary>
        /// Keyed by item id, so a call cannot carry two updates for one item.
        /// </summary>
        Task<List<ToTaskDto>> UpdateManyAsync(Dictionary<System.Guid, UpdateToTaskDto> inputs);
        Task<List<ToTaskDto>> GetListByInstanceId(System.Guid instanceId);
    }
}
