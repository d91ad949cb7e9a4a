/*
 * Fully audited, tenant-scoped entity for a contact's name, phone number, WeChat Work account id,
 * remark and WeChat follow state.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.MessageCenter.Users;

/// <summary>
/// 用户信息
/// </summary>
public class MessageCenterUserInfo : FullAuditedEntity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    [MaxLength(64)]
    public string? Name { get; set; }
    /// <summary>
    /// 手机号
    /// </summary>
    [MaxLength(64)]
    public string? PhoneNumber { get; set; }
    /// <summary>
    /// 企业微信账号Id
    /// </summary>
    [MaxLength(64)]
    public string? WxId { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    [MaxLength(512)]
    public string? Remark { get; set; }

    /// <summary>
    /// 关注微信状态
    /// </summary>
    public int WxState { get; set; }

    /// <summary>
    /// Leaves all strings null and WxState at zero.
    /// </summary>
    protected MessageCenterUserInfo()
    { }

    /// <summary>
    /// Accepts any int for wxState and any string length; neither is checked against a range or the
    /// MaxLength limits here.
    /// </summary>
    public MessageCenterUserInfo(Guid id, Guid? tenantId, string? name, string? phoneNumber, string? wxId, string? remark, int wxState)
        : base(id)
    {
        TenantId = tenantId;
        Name = name;
        PhoneNumber = phoneNumber;
        // WxId may be null here, and the user info repository's UpdateWxIdAsync also accepts a
        // nullable value for it.
        WxId = wxId;
        Remark = remark;
        WxState = wxState;
    }
}
