/*
 * Extends the Guid-keyed CRUD contract for to-read items with batch create, batch update and a
 * lookup by instance id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Todo
{
    public interface IToReadAppService : ICrudAppService<ToReadDto, System.Guid, ToReadListDto, CreateToReadDto, UpdateToReadDto>
    {
        Task<List<ToReadDto>> CreateManyAsync(List<CreateToReadDto> inputs);
        /// <summary>
        /// Dictionary keys are item ids, so each item takes at most one update per call.
        /// </summary>
        Task<List<ToReadDto>> UpdateManyAsync(Dictionary<System.Guid, UpdateToReadDto> inputs);
        Task<List<ToReadDto>> GetListByInstanceId(System.Guid instanceId);
    }
}
