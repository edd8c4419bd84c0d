/*
 * Checks the dependency-injection registration of the library, and one column default of the
 * schema read back through a library context.
 */
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using td_timetable_lib;
using td_timetable_lib.EFModels.Global.Entity;
using td_timetable_lib.Models.Interface;
using Xunit;

namespace td_timetable_lib.Tests;

public class RegistrationTests
{
    [Fact]
    public void AddTDTimetableLib_RegistersOneLibraryAndValidMaps()
    {
        using var provider = new ServiceCollection()
            .AddTDTimetableLib("Server=localhost;Database=Timetable;Trusted_Connection=True")
            .BuildServiceProvider();

        var lib = provider.GetRequiredService<TDTimetableLib>();
        // Same instance for the interface and the class, so both registrations point to one
        // library object.
        Assert.Same(lib, provider.GetRequiredService<ITDTimetableLib>());
        // Throws if any destination member of the library's maps has no source.
        provider.GetRequiredService<IMapper>().ConfigurationProvider.AssertConfigurationIsValid();
    }

    [Fact]
    public void CreateDbContext_StopRegisterWithoutDates_GetsTheSchemasValidity2000To2075()
    {
        var lib = new TestNetwork().Lib;
        // The writing context is disposed so the read below uses a new context and its values come
        // from the database, not from a tracked object.
        using (var db = lib.CreateDbContext())
        {
            // ValidFrom and ValidTo stay at their CLR defaults, so the store applies its column
            // defaults instead.
            db.StopRegister.Add(new StopRegister { StopRegisterNumber = 1 });
            db.SaveChanges();
        }

        using var read = lib.CreateDbContext();
        var row = read.StopRegister.Single();
        Assert.Equal((new DateTime(2000, 1, 1), new DateTime(2075, 1, 1)), (row.ValidFrom, row.ValidTo));
    }
}
