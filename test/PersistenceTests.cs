/*
 * Tests the EF Core layer on a real SQLite file. Each test instance gets its own temporary file
 * and starts the module on it. Every service comes from a new scope, so reads go through a fresh
 * context and show what was saved, not what a context still tracks. Dispose shuts the app down and
 * deletes the file.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Xunit;
using Zalvotia.Ics.MessageCenter.EntityFrameworkCore;
using Zalvotia.Ics.MessageCenter.Enums;
using Zalvotia.Ics.MessageCenter.Records;
using Zalvotia.Ics.MessageCenter.Users;

namespace Zalvotia.Ics.MessageCenter.Tests;

public class PersistenceTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so a new Guid gives each test its own database.
    /// </summary>
    private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
    private readonly IAbpApplicationWithInternalServiceProvider _app;

    public PersistenceTests()
    {
        _app = AbpApplicationFactory.Create<MessageCenterEntityFrameworkCoreModule>(options =>
            options.Configuration.CommandLineArgs = [$"--ConnectionStrings:MessageCenter=Data Source={_file};Pooling=False"]);
        _app.Initialize();
    }

    public void Dispose()
    {
        // The app is disposed first, which releases its contexts and connections before the file
        // goes.
        _app.Dispose();
        File.Delete(_file);
    }

    /// <summary>
    /// Each call opens a new scope and therefore gets a new DbContext, so entities tracked by
    /// earlier calls are not seen.
    /// </summary>
    private T Get<T>() where T : notnull => _app.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<T>();

    private async Task<Guid> InsertUserAsync(string name, string? wxId)
    {
        var user = await Get<IMessageCenterUserInfoRepository>().InsertAsync(new MessageCenterUserInfo(Guid.NewGuid(), null, name, null, wxId, null, 0));
        return user.Id;
    }

    /// <summary>
    /// Members are a (id wx-a) and b (no id), while c (wx-c) stays outside the group. This gives
    /// the queries both a non-member with an id and a member without one.
    /// </summary>
    private async Task<Guid> InsertGroupOfAAndBAsync()
    {
        var group = new MessageCenterGroup(Guid.NewGuid(), null, "group", null, []);
        group.AddUser(await InsertUserAsync("a", "wx-a"));
        group.AddUser(await InsertUserAsync("b", null));
        await InsertUserAsync("c", "wx-c");
        await Get<IRepository<MessageCenterGroup, Guid>>().InsertAsync(group);
        return group.Id;
    }

    [Fact]
    public async Task Group_members_are_added_once_and_removed()
    {
        var groups = Get<IRepository<MessageCenterGroup, Guid>>();
        var group = await groups.InsertAsync(new MessageCenterGroup(Guid.NewGuid(), null, "group", null, []));
        var (first, second) = (Guid.NewGuid(), Guid.NewGuid());
        group.AddUser(first);
        // Repeats first on purpose; the count of 2 asserted below expects AddUser to ignore a
        // member already present.
        group.AddUser(first);
        group.AddUser(second);
        await groups.UpdateAsync(group);

        // A fresh scope and context make GetAsync read the memberships from the database.
        groups = Get<IRepository<MessageCenterGroup, Guid>>();
        group = await groups.GetAsync(group.Id);
        Assert.Equal(2, group.Users.Count);
        group.RemoveUser(second);
        await groups.UpdateAsync(group);

        group = await Get<IRepository<MessageCenterGroup, Guid>>().GetAsync(group.Id);
        // Assert.Single fails unless exactly one membership is left, and then returns it.
        Assert.Equal(first, Assert.Single(group.Users).UserId);
    }

    [Fact]
    public async Task GetWxIds_leaves_out_non_members_and_members_without_account()
    {
        var groupId = await InsertGroupOfAAndBAsync();

        // Only a's id is expected: c has an id but is not a member, and b is a member with no id.
        Assert.Equal(["wx-a"], await Get<IMessageCenterGroupUserRepository>().GetWxIdsAsync(groupId));
    }

    [Fact]
    public async Task GetUserInfoList_returns_the_members_only()
    {
        var groupId = await InsertGroupOfAAndBAsync();

        var users = await Get<IMessageCenterGroupUserRepository>().GetUserInfoListAsync(groupId);

        // Order sorts the names, since the query sets no order of its own.
        Assert.Equal(["a", "b"], users.Select(u => u.Name).Order());
    }

    [Fact]
    public async Task UpdateWxId_stores_the_account_and_throws_for_an_unknown_user()
    {
        var id = await InsertUserAsync("a", null);

        // Both the returned entity and a read through a new scope carry the id, so the change was
        // saved, not only set in memory.
        Assert.Equal("wx-a", (await Get<IMessageCenterUserInfoRepository>().UpdateWxIdAsync(id, "wx-a")).WxId);
        Assert.Equal("wx-a", (await Get<IMessageCenterUserInfoRepository>().GetAsync(id)).WxId);
        // An id that was never inserted makes the repository's GetAsync throw before any update.
        await Assert.ThrowsAsync<KeyNotFoundException>(() => Get<IMessageCenterUserInfoRepository>().UpdateWxIdAsync(Guid.NewGuid(), "wx"));
    }

    [Fact]
    public async Task Records_are_stored_with_state_and_result_in_a_prefixed_table()
    {
        var id = Guid.NewGuid();
        await Get<IMessageCenterWxRecordRepository>().InsertAsync(new MessageCenterWxRecord(id, null, "alarm", "{}", "header", null, null, null,
            DateTime.UtcNow, null, null, null, Guid.NewGuid(), "wx-a", MessageCenterWxRecordState.Failed, "timeout"));

        var records = Get<IMessageCenterWxRecordRepository>();
        var record = await records.GetAsync(id);
        // Checks that the Failed state and the result text both survive the round trip.
        Assert.Equal((MessageCenterWxRecordState.Failed, "timeout"), (record.State, record.Result));
        await records.DeleteAsync(id);
        // The file held only this record, so an empty list proves the delete was saved.
        Assert.Empty(await Get<IMessageCenterWxRecordRepository>().GetListAsync());
        // The table name comes from the context's model, so this checks the prefix that the
        // context adds to every table.
        Assert.StartsWith("Ics", Get<MessageCenterDbContext>().Model.FindEntityType(typeof(MessageCenterWxRecord))!.GetTableName());
    }
}
