/*
 * User info repository that adds UpdateWxIdAsync, which takes an entity id and a nullable wx id
 * and returns the user info.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.MessageCenter.Users;

public interface IMessageCenterUserInfoRepository : IRepository<MessageCenterUserInfo, Guid>
{
    /// <summary>
    /// 根据企业微信Id更新
    /// </summary>
    Task<MessageCenterUserInfo> UpdateWxIdAsync(Guid id, string? wxId);
}
