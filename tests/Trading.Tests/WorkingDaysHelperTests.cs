using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ODT.Client;
using ODT.Common.Models;
using Xunit;

namespace Trading.Tests;

public class WorkingDaysHelperTests
{
    // 2025-01-03 is a Friday. The rules make Monday 6 January a day off and Saturday 11 January a working day.
    private static readonly DateTime Friday = new(2025, 1, 3);

    private static WorkingDaysHelper Helper()
    {
        var rules = new List<CalendarRuleModel>
        {
            new() { StartDate = new(2025, 1, 6), EndDate = new(2025, 1, 6), DaysType = 1 },
            new() { StartDate = new(2025, 1, 11), EndDate = new(2025, 1, 11), DaysType = 0 },
        };
        var helper = new WorkingDaysHelper();
        helper.SetRulesFunction(_ => Task.FromResult(rules));
        return helper;
    }

    [Fact]
    public async Task AddingOneWorkingDayOnFridaySkipsWeekendAndDayOff()
    {
        Assert.Equal(new DateTime(2025, 1, 7), await Helper().AddWorkingDays(Friday, 1));
    }

    [Theory]
    [InlineData(3, true)]   // Friday
    [InlineData(4, false)]  // Saturday
    [InlineData(5, false)]  // Sunday
    [InlineData(6, false)]  // Monday, day off by rule
    [InlineData(7, true)]   // Tuesday
    [InlineData(11, true)]  // Saturday, working by rule
    public async Task WorkingDayFollowsRulesThenWeekend(int day, bool working)
    {
        Assert.Equal(working, await Helper().IsWorkingDay(new DateTime(2025, 1, day)));
    }

    [Theory]
    [InlineData(3, 9, 0, true)]
    [InlineData(3, 18, 0, true)]
    [InlineData(3, 8, 59, false)]
    [InlineData(3, 18, 1, false)]
    [InlineData(6, 12, 0, false)]
    public async Task WorkingHoursAreNineToSixOnWorkingDays(int day, int hour, int minute, bool working)
    {
        Assert.Equal(working, await Helper().IsWorkingHours(new DateTime(2025, 1, day, hour, minute, 0)));
    }

    [Theory]
    [InlineData(3, 0, 3)]
    [InlineData(9, 2, 11)]  // Thursday + 2 lands on the working Saturday
    [InlineData(4, 1, 7)]   // from Saturday the first working day (Tuesday) is the one added
    public async Task AddWorkingDays(int day, int days, int expected)
    {
        Assert.Equal(new DateTime(2025, 1, expected), await Helper().AddWorkingDays(new DateTime(2025, 1, day), days));
    }

    [Theory]
    [InlineData(3, 10, 4)]  // Fri, Tue, Wed, Thu; end exclusive
    [InlineData(3, 3, 0)]
    [InlineData(4, 7, 0)]   // weekend and day off only
    public async Task PassedWorkingDaysCountsWorkingDaysBeforeEnd(int start, int end, int expected)
    {
        Assert.Equal(expected, await Helper().PassedWorkingDays(new DateTime(2025, 1, start), new DateTime(2025, 1, end)));
    }

    [Fact]
    public async Task FailingRuleSourceIsReportedAsCalculationError()
    {
        var helper = new WorkingDaysHelper();
        helper.SetRulesFunction(_ => throw new InvalidOperationException("calendar down"));
        var error = await Assert.ThrowsAsync<Exception>(() => helper.AddWorkingDays(Friday, 1));
        Assert.Equal("Working days calculation error:calendar down", error.Message);
    }
}
