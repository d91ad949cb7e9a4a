/*
 * Holds the connection string name plus a settable table prefix and schema, defaulting to "Ics"
 * and null.
 */
namespace Zalvotia.Ics.MessageCenter;

public static class MessageCenterDbProperties
{
    public const string ConnectionStringName = "MessageCenter";

    public static string DbTablePrefix { get; set; } = "Ics";

    public static string? DbSchema { get; set; } = null;

}
