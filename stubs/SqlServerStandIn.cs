// Stand-in for the SQL Server timetable database, which cannot run on these machines: an in-memory SQLite
// database through EF Core's SQLite provider, with the schema made from GlobalDbContext's model. Used by the
// example and the tests; the library itself keeps UseSqlServer.
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using td_timetable_lib.EFModels.Global;

namespace td_timetable_lib.Stubs;

public static class SqlServerStandIn
{
    // The connection stays open as long as the options live: the in-memory database lives with it
    public static DbContextOptions<GlobalDbContext> CreateOptions()
    {
        var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        // The SQL Server functions that the model's column defaults call; a Guid as upper-case text, as EF stores it
        connection.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        connection.CreateFunction("getdate", () => DateTime.Now);

        var options = new DbContextOptionsBuilder<GlobalDbContext>().UseSqlite(connection).Options;
        using var db = new GlobalDbContext(options);
        db.Database.EnsureCreated();
        return options;
    }
}
