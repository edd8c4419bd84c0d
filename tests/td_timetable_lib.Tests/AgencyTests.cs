/*
 * Checks that the agency service's filters each narrow the two seeded agencies, and that a call
 * without filters returns both.
 */
using Xunit;

namespace td_timetable_lib.Tests;

public class AgencyTests
{
    [Fact]
    public async Task GetAgenciesAsync_FiltersByNumberTypeAndId_ZeroOrDefaultMeaningAny()
    {
        var net = new TestNetwork();
        var agency = net.Lib.Agency;

        Assert.Equal(new[] { 1, 2 }, (await agency.GetAgenciesAsync()).Select(a => a.Number).Order());
        Assert.Equal(2, Assert.Single(await agency.GetAgenciesAsync(agencyNumber: 2)).Number);
        // The seeded agencies have type equal to their number, so type 1 matches only the first.
        Assert.Equal(1, Assert.Single(await agency.GetAgenciesAsync(agencyType: 1)).Number);
        Assert.Equal(2, Assert.Single(await agency.GetAgenciesAsync(AgencyId: net.Agency2.AgencyId)).Number);
        // An unmatched number gives an empty list, not null.
        Assert.Empty(await agency.GetAgenciesAsync(agencyNumber: 99));
    }
}
