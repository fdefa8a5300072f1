/*
 * Covers ErrorMessageHelper, TradeModel Compare and Clone, and the JSON form of the time-span
 * properties on session and section models. ErrorMessageHelper pulls the text after an ORA- marker
 * out of an error and embeds it in a validation model, where it can be found again later. The
 * helpers build trades from sessions and sections, so each case states only the ids and statuses
 * that matter.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using SP.Common.Enums.Trades;
using Trading.Common;
using Trading.Common.Models.Trade;
using Xunit;

namespace Trading.Tests;

public class ErrorMessageHelperTests
{
    [Fact]
    public void RejectionReasonRoundTripsThroughValidationModel()
    {
        // The text after the marker and its colon becomes the reason. Appending keeps the existing
        // AdditionalInfo as a prefix, and TryGetDisplayMessage later finds the reason inside it.
        Assert.True(ErrorMessageHelper.TryExtractSqlDisplayMessage("ORA-20001: Not enough funds", out var reason));
        var model = new BidValidationModel { AdditionalInfo = "checked" };
        ErrorMessageHelper.AppendDisplayMessageToValidationModel(model, reason);
        Assert.True(ErrorMessageHelper.TryGetDisplayMessage(model.AdditionalInfo, out var shown));
        Assert.Equal("Not enough funds", shown);
        Assert.StartsWith("checked", model.AdditionalInfo);
    }

    [Theory]
    [InlineData("x ORA-1: y ORA-2: last", true, "last")]
    [InlineData("plain failure", false, "plain failure")]
    [InlineData(null, false, "")]
    public void ExtractKeepsTextAfterLastOraMarker(string error, bool found, string expected)
    {
        // With no marker the whole error comes back along with false, and null comes back as an
        // empty string.
        Assert.Equal(found, ErrorMessageHelper.TryExtractSqlDisplayMessage(error, out var message));
        Assert.Equal(expected, message);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("no marker here")]
    public void GetDisplayMessageWithoutMarkerGivesFalseAndNull(string message)
    {
        // Unlike extraction, a failed lookup leaves the out value null rather than returning the
        // input.
        Assert.False(ErrorMessageHelper.TryGetDisplayMessage(message, out var shown));
        Assert.Null(shown);
    }

    /// <summary>
    /// Passes as long as the call with a null model returns without throwing.
    /// </summary>
    [Fact]
    public void AppendToNullModelIsIgnored() => ErrorMessageHelper.AppendDisplayMessageToValidationModel(null, "x");
}

public class TradeModelTests
{
    private static SessionModel Session(string id, ProcessStatus? status, params (string Id, SectionStatus Status)[] sections)
    {
        var session = new SessionModel { Id = id, Status = status };
        foreach (var (sid, st) in sections)
            session.Sections.Add(new SectionModel { Id = sid, Status = st });
        return session;
    }

    private static TradeModel Trade(params SessionModel[] sessions) => new TradeModel { Sessions = new List<SessionModel>(sessions) };

    [Fact]
    public void SameRunningSessionsAndSectionsCompareEqual()
    {
        // Old has a stopped section b and a stopped session 2, while now has a session with no
        // status. Compare still holds, so only running sessions and running sections count.
        var old = Trade(Session("1", ProcessStatus.Run, ("a", SectionStatus.Run), ("b", SectionStatus.Stop)), Session("2", ProcessStatus.Stop));
        var now = Trade(Session("1", ProcessStatus.Run, ("a", SectionStatus.Run)), Session("3", null));
        Assert.True(now.Compare(old));
    }

    /// <summary>
    /// Each trade differs in exactly one way from old, which has the running session 1 with the
    /// running section a.
    /// </summary>
    public static TheoryData<TradeModel> Changed => new()
    {
        Trade(Session("1", ProcessStatus.Run, ("a", SectionStatus.Run)), Session("2", ProcessStatus.Run)), // one more running session
        Trade(), // one running session fewer
        Trade(Session("9", ProcessStatus.Run, ("a", SectionStatus.Run))), // another session
        Trade(Session("1", ProcessStatus.Run)), // section count
        Trade(Session("1", ProcessStatus.Run, ("z", SectionStatus.Run))), // another section
    };

    [Theory]
    [MemberData(nameof(Changed))]
    public void AnyDifferenceInRunningSessionsOrSectionsIsNotEqual(TradeModel now)
    {
        var old = Trade(Session("1", ProcessStatus.Run, ("a", SectionStatus.Run)));
        Assert.False(now.Compare(old));
    }

    [Fact]
    public void CloneIsShallow()
    {
        var trade = Trade(Session("1", ProcessStatus.Run));
        trade.Name = "Spot";
        var clone = (TradeModel)trade.Clone();
        Assert.NotSame(trade, clone);
        Assert.Equal("Spot", clone.Name);
        // The clone shares the same list instance, so sessions added through the clone also show
        // in the original.
        Assert.Same(trade.Sessions, clone.Sessions);
        Assert.True(clone.Compare(trade));
    }
}

public class JsonTimeSpanConverterTests
{
    [Fact]
    public void ClearingScheduleKeepsItsSections()
    {
        // Sections is filled by a collection initializer, so the model must already have created
        // it. The round trip keeps the order of the items.
        var json = JsonSerializer.Serialize(new ClearingScheduleModel { Sections = { "a", "b" } });
        Assert.Equal(new[] { "a", "b" }, JsonSerializer.Deserialize<ClearingScheduleModel>(json).Sections);
    }

    [Fact]
    public void SessionTimesRoundTripAsConstantFormatText()
    {
        var session = new SessionModel { StartTime = new TimeSpan(9, 30, 0), EndTime = new TimeSpan(1, 2, 0, 0), PutupDuration = TimeSpan.FromMinutes(15) };
        var json = JsonSerializer.Serialize(session);
        Assert.Contains("\"StartTime\":\"09:30:00\"", json);
        // A span of a day or more is written with a leading day count and a dot, as in the
        // constant "c" TimeSpan format.
        Assert.Contains("\"EndTime\":\"1.02:00:00\"", json);
        var back = JsonSerializer.Deserialize<SessionModel>(json);
        Assert.Equal(session.StartTime, back.StartTime);
        Assert.Equal(session.EndTime, back.EndTime);
        Assert.Equal(session.PutupDuration, back.PutupDuration);
    }

    [Theory]
    [InlineData("\"09:30\"", 9, 30)]
    [InlineData("\"09:30:00.0000000\"", 9, 30)]
    public void ReadsShorterAndLongerText(string value, int hours, int minutes)
    {
        // Both "09:30" and a seven-digit fraction parse to nine and a half hours, so reading
        // accepts more forms than writing produces.
        var section = JsonSerializer.Deserialize<SectionModel>("{\"Duration\":" + value + "}");
        Assert.Equal(new TimeSpan(hours, minutes, 0), section.Duration);
    }

    [Theory]
    [InlineData("36000000000")]
    [InlineData("\"nine o'clock\"")]
    [InlineData("null")]
    public void RejectsWhatIsNotTimeSpanText(string value)
    {
        // A bare number, free text and JSON null all throw JsonException, so Pause is read only
        // from time-span text.
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<SectionModel>("{\"Pause\":" + value + "}"));
    }
}
