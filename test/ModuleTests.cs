/*
 * Starts the domain module on its own, then checks that its setting provider resolves from the
 * container and that Define runs with an empty context.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Settings;
using Xunit;
using Zalvotia.Ics.MessageCenter.Settings;

namespace Zalvotia.Ics.MessageCenter.Tests;

public class ModuleTests
{
    private class Context : ISettingDefinitionContext
    {
    }

    [Fact]
    public void Module_starts_and_its_setting_provider_is_registered()
    {
        using var app = AbpApplicationFactory.Create<MessageCenterDomainModule>();
        app.Initialize();

        // The test passes unless resolving the provider or calling Define throws.
        app.ServiceProvider.GetRequiredService<MessageCenterSettingDefinitionProvider>().Define(new Context());
    }
}
