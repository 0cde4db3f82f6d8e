using Volo.Abp.Application.Services;

namespace IxvoLio.Abp.Todo
{
    public interface IInstanceAppService : ICrudAppService<InstanceDto, Guid, InstanceListDto, CreateInstanceDto, UpdateInstanceDto>
    {

    }
}
