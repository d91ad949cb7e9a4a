/*
 * Adds one write to the user repository. It loads a user by id, sets the Wx id (null clears it)
 * and saves through the base UpdateAsync.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.MessageCenter.Users;

namespace Zalvotia.Ics.MessageCenter.EntityFrameworkCore;

public class EfCoreMessageCenterUserInfoRepository : EfCoreRepository<MessageCenterDbContext, MessageCenterUserInfo, Guid>, IMessageCenterUserInfoRepository
{
    public EfCoreMessageCenterUserInfoRepository(MessageCenterDbContext dbContext)
        : base(dbContext)
    {
    }

    public async Task<MessageCenterUserInfo> UpdateWxIdAsync(Guid id, string? wxId)
    {
        // An unknown id throws here, before anything is changed.
        var user = await GetAsync(id);
        user.WxId = wxId;
        return await UpdateAsync(user);
    }
}
