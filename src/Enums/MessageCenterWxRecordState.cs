/*
 * States of a Wx record; Waiting is zero, the enum default.
 */
namespace Zalvotia.Ics.MessageCenter.Enums;

public enum MessageCenterWxRecordState
{
    Waiting,
    Sent,
    Failed
}
