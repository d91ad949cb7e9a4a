// Stand-in for Volo.Abp.MultiTenancy (not served here).
using System;

namespace Volo.Abp.MultiTenancy;

public interface IMultiTenant
{
    Guid? TenantId { get; }
}
