/*
 * Domain module that loads after ABP's DDD domain module and the shared domain module.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.MessageCenter;


[DependsOn(typeof(AbpDddDomainModule),
typeof(MessageCenterDomainSharedModule))]
public class MessageCenterDomainModule : AbpModule
{
}
