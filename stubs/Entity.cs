// Stand-in for Volo.Abp.Ddd.Domain (not served here): the entity base class.
namespace Volo.Abp.Domain.Entities;

public abstract class Entity<TKey>
{
    public TKey Id { get; protected set; }

    protected Entity()
    {
    }

    protected Entity(TKey id)
    {
        Id = id;
    }
}
