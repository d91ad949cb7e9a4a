/*
 * Generic ABP repository for MessageCenterWxRecord entities keyed by Guid, adding no extra
 * members.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.MessageCenter.Records;

public interface IMessageCenterWxRecordRepository : IRepository<MessageCenterWxRecord, Guid>
{
}
