/*
 * Fully audited, tenant-scoped entity that links one user id to one group id.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.MessageCenter.Users;

/// <summary>
/// 通知中心组中用户实体
/// </summary>
public class MessageCenterGroupUser : FullAuditedEntity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 组Id
    /// </summary>
    public Guid GroupId { get; set; }

    /// <summary>
    /// 用户实体Id
    /// </summary>
    public Guid UserId { get; set; }

    /// <summary>
    /// Leaves Id at its default and TenantId null; MessageCenterGroup.AddUser creates members
    /// through this constructor.
    /// </summary>
    public MessageCenterGroupUser(Guid groupId, Guid userId)
    {
        GroupId = groupId;
        UserId = userId;
    }

    protected MessageCenterGroupUser() { }

    /// <summary>
    /// Sets Id, tenant, group and user explicitly, unlike the two-argument form.
    /// </summary>
    public MessageCenterGroupUser(Guid id, Guid? tenantId, Guid groupId, Guid userId)
        : base(id)
    {
        TenantId = tenantId;
        GroupId = groupId;
        UserId = userId;
    }
}
