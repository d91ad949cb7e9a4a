/*
 * Group-user repository that adds two queries keyed by group id, one returning a string array and
 * one a user info list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.MessageCenter.Users;

public interface IMessageCenterGroupUserRepository : IRepository<MessageCenterGroupUser, Guid>
{
    Task<string[]> GetWxIdsAsync(Guid groupId);
    Task<List<MessageCenterUserInfo>> GetUserInfoListAsync(Guid groupId);
}
