using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using td_timetable_lib;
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
        Assert.Same(lib, provider.GetRequiredService<ITDTimetableLib>());
        provider.GetRequiredService<IMapper>().ConfigurationProvider.AssertConfigurationIsValid();
    }
}
