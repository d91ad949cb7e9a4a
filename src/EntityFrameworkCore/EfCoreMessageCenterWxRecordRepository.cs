/*
 * Gives Wx records the base EF Core repository over MessageCenterDbContext, with no members of its
 * own.
 */
using System;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.MessageCenter.Records;

namespace Zalvotia.Ics.MessageCenter.EntityFrameworkCore;

public class EfCoreMessageCenterWxRecordRepository : EfCoreRepository<MessageCenterDbContext, MessageCenterWxRecord, Guid>, IMessageCenterWxRecordRepository
{
    public EfCoreMessageCenterWxRecordRepository(MessageCenterDbContext dbContext)
        : base(dbContext)
    {
    }
}
