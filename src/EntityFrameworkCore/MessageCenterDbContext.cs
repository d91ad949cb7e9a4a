/*
 * EF Core context for groups, memberships, user infos and Wx records. The model hangs membership
 * rows off their group, then names every table and schema from MessageCenterDbProperties.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.MessageCenter.Records;
using Zalvotia.Ics.MessageCenter.Users;

namespace Zalvotia.Ics.MessageCenter.EntityFrameworkCore;

public class MessageCenterDbContext : DbContext
{
    public DbSet<MessageCenterGroup> Groups => Set<MessageCenterGroup>();
    public DbSet<MessageCenterGroupUser> GroupUsers => Set<MessageCenterGroupUser>();
    public DbSet<MessageCenterUserInfo> UserInfos => Set<MessageCenterUserInfo>();
    public DbSet<MessageCenterWxRecord> WxRecords => Set<MessageCenterWxRecord>();

    public MessageCenterDbContext(DbContextOptions<MessageCenterDbContext> options)
        : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        base.OnModelCreating(builder);
        builder.Entity<MessageCenterGroup>(b =>
        {
            // Membership rows point to their group through GroupId, and there is no navigation
            // back, so WithOne takes no argument.
            b.HasMany(g => g.Users).WithOne().HasForeignKey(u => u.GroupId);
            // Groups always come with their members, so a group read through a fresh context, as
            // in the tests, has Users filled.
            b.Navigation(g => g.Users).AutoInclude();
        });
        // This loop runs after the group mapping and covers every entity type, so the membership
        // table also gets the prefix.
        foreach (var entityType in builder.Model.GetEntityTypes())
        {
            entityType.SetTableName(MessageCenterDbProperties.DbTablePrefix + entityType.ClrType.Name);
            entityType.SetSchema(MessageCenterDbProperties.DbSchema);
        }
    }
}
