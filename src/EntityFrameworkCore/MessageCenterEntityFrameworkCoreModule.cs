/*
 * Wires the EF Core layer. It puts the context on SQLite with the connection string named in
 * MessageCenterDbProperties, maps the four repository interfaces to their EF Core classes, and
 * creates the tables at startup.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.MessageCenter.Records;
using Zalvotia.Ics.MessageCenter.Users;

namespace Zalvotia.Ics.MessageCenter.EntityFrameworkCore;

[DependsOn(typeof(MessageCenterDomainModule))]
public class MessageCenterEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // AddDbContext makes the context scoped, so repositories resolved in one scope share it
        // and its tracked entities. The string is read each time a context is built.
        context.Services.AddDbContext<MessageCenterDbContext>((provider, options) => options.UseSqlite(
            provider.GetRequiredService<IConfiguration>().GetConnectionString(MessageCenterDbProperties.ConnectionStringName)));
        context.Services.AddTransient<IMessageCenterUserInfoRepository, EfCoreMessageCenterUserInfoRepository>();
        context.Services.AddTransient<IMessageCenterGroupUserRepository, EfCoreMessageCenterGroupUserRepository>();
        context.Services.AddTransient<IMessageCenterWxRecordRepository, EfCoreMessageCenterWxRecordRepository>();
        // Groups have no repository interface of their own, so the generic EF Core repository
        // serves them.
        context.Services.AddTransient<IRepository<MessageCenterGroup, Guid>, EfCoreRepository<MessageCenterDbContext, MessageCenterGroup, Guid>>();
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // The context is scoped, so a scope is needed to resolve it. EnsureCreated builds the
        // schema only when the database has none and never alters an existing one.
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<MessageCenterDbContext>().Database.EnsureCreated();
    }
}
