/*
 * Aggregate root for a tenant's notification group that owns its membership list. AddUser and
 * RemoveUser both search the in-memory Users list by UserId, so that list must be loaded before
 * either is called. AddUser skips user ids that are already present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.MessageCenter.Users;

public class MessageCenterGroup : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    [MaxLength(64)]
    public string? Name { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [MaxLength(512)]
    public string? Remark { get; set; }

    /// <summary>
    /// Only the public constructor assigns this list, and the parameterless constructor leaves it
    /// null until it is filled.
    /// </summary>
    public virtual List<MessageCenterGroupUser> Users { get; protected set; }

    public void AddUser(Guid userId)
    {
        var orgUser = Users.FirstOrDefault(ol => ol.UserId == userId);
        if (orgUser == null)
        {
            // Each new member takes this group's Id as its GroupId, through the two-argument
            // MessageCenterGroupUser constructor.
            Users.Add(new MessageCenterGroupUser(Id, userId));
        }
    }

    public void RemoveUser(Guid userId)
    {
        var orgUser = Users.FirstOrDefault(ol => ol.UserId == userId);
        if (orgUser != null)
        {
            // Removing a user who is not in the list does nothing.
            Users.Remove(orgUser);
        }
    }


    protected MessageCenterGroup()
    {
    }

    public MessageCenterGroup(Guid id, Guid? tenantId, string name, string? remark, List<MessageCenterGroupUser> users)
        : base(id)
    {
        TenantId = tenantId;
        Name = name;
        Remark = remark;
        // The list is stored as passed rather than copied, so the caller and the group share the
        // same instance.
        Users = users;
    }
}
