// Stand-in for Volo.Abp.Ddd.Domain (not served here): the audited base classes, without audit fields.
namespace Volo.Abp.Domain.Entities.Auditing;

public abstract class FullAuditedEntity<TKey> : Entity<TKey>
{
    protected FullAuditedEntity()
    {
    }

    protected FullAuditedEntity(TKey id) : base(id)
    {
    }
}

public abstract class FullAuditedAggregateRoot<TKey> : Entity<TKey>
{
    protected FullAuditedAggregateRoot()
    {
    }

    protected FullAuditedAggregateRoot(TKey id) : base(id)
    {
    }
}
