/*
 * Holds the setting group name, which is the same text as the connection string name.
 */
namespace Zalvotia.Ics.MessageCenter.Settings;

public static class MessageCenterSettings
{
    public const string GroupName = "MessageCenter";
}
