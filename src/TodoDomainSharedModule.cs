/*
 * An ABP module with no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace IxvoLio.Abp.Todo
{
    public class TodoDomainSharedModule : AbpModule
    {

    }
}
