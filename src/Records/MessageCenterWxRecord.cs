/*
 * Tenant-scoped entity that records one outgoing WeChat Work message. It holds the raw JSON
 * source, the display fields (header, project, client, alarm type and time, remark, URL), the
 * template and target account, the group it was sent for, a send state and the raw response text.
 * The public constructor sets every field at once, and afterwards any property can be reassigned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.MessageCenter.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
namespace Zalvotia.Ics.MessageCenter.Records;

public class MessageCenterWxRecord : Entity<Guid>, IMultiTenant
{
    /// <summary>
    /// Under ABP multi-tenancy a null value marks a host-side record, and the tenant data filter
    /// scopes queries by this value.
    /// </summary>
    public Guid? TenantId { get; set; }
    /// <summary>
    /// 消息分类
    /// </summary>
    [MaxLength(32)]
    public string? Module { get; set; }
    /// <summary>
    /// 原始数据，json
    /// </summary>
    public string? SourceData { get; set; }
    /// <summary>
    /// 消息标题
    /// </summary>
    [MaxLength(512)]
    public string? Header { get; set; }
    /// <summary>
    /// 项目名称
    /// </summary>
    [MaxLength(256)]
    public string? ProjectName { get; set; }
    /// <summary>
    /// 客户名称
    /// </summary>
    [MaxLength(256)]
    public string? ClientName { get; set; }
    /// <summary>
    /// 预警类型
    /// </summary>
    [MaxLength(256)]
    public string? AlarmType { get; set; }

    /// <summary>
    /// 预警时间
    /// </summary>
    public DateTime AlarmTime { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [MaxLength(1024)]
    public string? Remark { get; set; }

    /// <summary>
    /// 详情URL
    /// </summary>
    [MaxLength(256)]
    public string? Url { get; set; }
    /// <summary>
    /// 企业微信TemplateId
    /// </summary>
    [MaxLength(64)]
    public string? TemplateId { get; set; }
    /// <summary>
    /// 组Id
    /// </summary>
    public Guid GroupId { get; set; }
    /// <summary>
    /// 发送微信Id
    /// </summary>
    [MaxLength(64)]
    public string? ToWxId { get; set; }
    /// <summary>
    /// 状态
    /// </summary>
    public MessageCenterWxRecordState State { get; set; }

    /// <summary>
    /// 发送结果的报文
    /// </summary>
    public string? Result { get; set; }

    /// <summary>
    /// Leaves every string null, GroupId empty, AlarmTime at DateTime's default and State at the
    /// enum's zero value.
    /// </summary>
    protected MessageCenterWxRecord()
    {

    }

    /// <summary>
    /// Copies each argument straight into its property without checks, so the MaxLength limits are
    /// not enforced by this constructor.
    /// </summary>
    public MessageCenterWxRecord(Guid id, Guid? tenantId, string? module, string? sourceData, string? header, string? projectName, string? clientName, string? alarmType, DateTime alarmTime, string? remark, string? url, string? templateId, Guid groupId, string? toWxId, MessageCenterWxRecordState state, string? result)
        : base(id)
    {
        TenantId = tenantId;
        Module = module;
        SourceData = sourceData;
        Header = header;
        ProjectName = projectName;
        ClientName = clientName;
        AlarmType = alarmType;
        // Stored exactly as given, with no conversion of kind or time zone.
        AlarmTime = alarmTime;
        Remark = remark;
        Url = url;
        TemplateId = templateId;
        // A plain Guid with no navigation property, so nothing here ties the record to an existing
        // MessageCenterGroup.
        GroupId = groupId;
        ToWxId = toWxId;
        State = state;
        Result = result;
    }
}
