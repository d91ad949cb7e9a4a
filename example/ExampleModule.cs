/*
 * Root module of the example; DependsOn brings in the EF Core layer.
 */
using Volo.Abp.Modularity;
using Zalvotia.Ics.MessageCenter.EntityFrameworkCore;

namespace Zalvotia.Ics.MessageCenter.Example;

[DependsOn(typeof(MessageCenterEntityFrameworkCoreModule))]
public class ExampleModule : AbpModule
{
}
