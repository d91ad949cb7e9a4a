// Stand-in for Volo.Abp.Settings (not served here): the provider base, registered as ABP registers it.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Settings;

public interface ISettingDefinitionContext
{
}

public abstract class SettingDefinitionProvider : ITransientDependency
{
    public abstract void Define(ISettingDefinitionContext context);
}
