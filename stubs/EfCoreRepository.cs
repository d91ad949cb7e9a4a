// Stand-in for Volo.Abp.EntityFrameworkCore (not served here): the generic repository on EF Core.
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

public class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>
    where TDbContext : DbContext
    where TEntity : class
{
    protected TDbContext DbContext { get; }

    protected DbSet<TEntity> DbSet => DbContext.Set<TEntity>();

    public EfCoreRepository(TDbContext dbContext)
    {
        DbContext = dbContext;
    }

    public async Task<TEntity> InsertAsync(TEntity entity)
    {
        DbSet.Add(entity);
        await DbContext.SaveChangesAsync();
        return entity;
    }

    public async Task<TEntity> GetAsync(TKey id)
    {
        // In this stub an unknown id throws KeyNotFoundException, whereas ABP's repository throws
        // its EntityNotFoundException.
        return await DbSet.FindAsync(id) ?? throw new KeyNotFoundException($"No {typeof(TEntity).Name} with id {id}");
    }

    public Task<List<TEntity>> GetListAsync()
    {
        return DbSet.ToListAsync();
    }

    public async Task<TEntity> UpdateAsync(TEntity entity)
    {
        DbSet.Update(entity);
        await DbContext.SaveChangesAsync();
        return entity;
    }

    public async Task DeleteAsync(TKey id)
    {
        DbSet.Remove(await GetAsync(id));
        await DbContext.SaveChangesAsync();
    }
}
