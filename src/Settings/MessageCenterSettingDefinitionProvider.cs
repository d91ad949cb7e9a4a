/*
 * Setting definition provider whose Define adds nothing to the context, so it defines no settings.
 */
using Volo.Abp.Settings;

namespace Zalvotia.Ics.MessageCenter.Settings;

public class MessageCenterSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
    }
}
