/*
 * ABP module for these contracts; DependsOn makes the shared domain, DDD contracts and
 * authorization modules load first.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace IxvoLio.Abp.Todo
{
    [DependsOn(
        typeof(TodoDomainSharedModule),
        typeof(AbpDddApplicationContractsModule),
        typeof(AbpAuthorizationModule)
    )]
    public class TodoApplicationContractsModule : AbpModule
    {

    }
}
