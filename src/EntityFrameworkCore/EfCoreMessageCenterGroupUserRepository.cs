/*
 * Reads a group's members by joining membership rows to user infos on user id, filtered by group
 * id. One query returns the user rows and the other returns only their non-empty Wx ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.MessageCenter.Users;

namespace Zalvotia.Ics.MessageCenter.EntityFrameworkCore;

public class EfCoreMessageCenterGroupUserRepository : EfCoreRepository<MessageCenterDbContext, MessageCenterGroupUser, Guid>, IMessageCenterGroupUserRepository
{
    public EfCoreMessageCenterGroupUserRepository(MessageCenterDbContext dbContext)
        : base(dbContext)
    {
    }

    public Task<string[]> GetWxIdsAsync(Guid groupId)
    {
        // Null and empty ids are filtered out in the database query, so the ! only satisfies the
        // nullable check.
        return GetUserInfos(groupId).Where(u => u.WxId != null && u.WxId != "").Select(u => u.WxId!).ToArrayAsync();
    }

    public Task<List<MessageCenterUserInfo>> GetUserInfoListAsync(Guid groupId)
    {
        return GetUserInfos(groupId).ToListAsync();
    }

    /// <summary>
    /// Stays an IQueryable so that each caller's filter and projection run as one database query.
    /// </summary>
    private IQueryable<MessageCenterUserInfo> GetUserInfos(Guid groupId)
    {
        return from member in DbSet
               join user in DbContext.UserInfos on member.UserId equals user.Id
               where member.GroupId == groupId
               select user;
    }
}
