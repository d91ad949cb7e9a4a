/*
 * Runs the module against a SQLite file. It stores two users and puts both in one group. Then it
 * writes one Waiting Wx record for each Wx id that the group repository returns, and prints the
 * record count.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Zalvotia.Ics.MessageCenter.Enums;
using Zalvotia.Ics.MessageCenter.Example;
using Zalvotia.Ics.MessageCenter.Records;
using Zalvotia.Ics.MessageCenter.Users;

// The connection string is placed ahead of args. The command-line provider keeps the last value
// for each key, so a --ConnectionStrings:MessageCenter given on the command line overrides it.
using var app = AbpApplicationFactory.Create<ExampleModule>(options =>
    options.Configuration.CommandLineArgs = ["--ConnectionStrings:MessageCenter=Data Source=MessageCenter.db", .. args]);
app.Initialize();
using var scope = app.ServiceProvider.CreateScope();
var services = scope.ServiceProvider;

var users = services.GetRequiredService<IMessageCenterUserInfoRepository>();
var alice = await users.InsertAsync(new MessageCenterUserInfo(Guid.NewGuid(), null, "Alice", null, "wx-alice", null, 0));
var bob = await users.InsertAsync(new MessageCenterUserInfo(Guid.NewGuid(), null, "Bob", null, null, null, 0));
await users.UpdateWxIdAsync(bob.Id, "wx-bob");

var group = new MessageCenterGroup(Guid.NewGuid(), null, "Alarms", null, []);
group.AddUser(alice.Id);
group.AddUser(bob.Id);
// This repeats Bob's membership, and the persistence test expects such a repeat to leave one
// entry.
group.AddUser(bob.Id);
await services.GetRequiredService<IRepository<MessageCenterGroup, Guid>>().InsertAsync(group);

var records = services.GetRequiredService<IMessageCenterWxRecordRepository>();
foreach (var wxId in await services.GetRequiredService<IMessageCenterGroupUserRepository>().GetWxIdsAsync(group.Id))
{
    Console.WriteLine($"WxId: {wxId}");
    await records.InsertAsync(new MessageCenterWxRecord(Guid.NewGuid(), null, "example", null, "Hello", null, null, null,
        DateTime.Now, null, null, null, group.Id, wxId, MessageCenterWxRecordState.Waiting, null));
}
// Counts every record in the file, so each rerun adds to the records of earlier runs.
Console.WriteLine($"Records stored: {(await records.GetListAsync()).Count}");
