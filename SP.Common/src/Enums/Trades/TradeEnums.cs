namespace SP.Common.Enums.Trades
{
    /// <summary>
    /// Values travel as numbers (protobuf, JSON): append new members, never reorder.
    /// </summary>
    public enum ProcessStatus { Stop, Run, Break }

    /// <summary>
    /// Stop (the default) is any section that is not running.
    /// </summary>
    public enum SectionStatus { Stop, Run }

    public enum SectionMode { None, Sell, Buy }

    /// <summary>
    /// Order is a sell bid (from a template), Bid a buy bid; WarmUp only opens the channel.
    /// </summary>
    public enum BidType { Order, Bid, WarmUp }

    public enum BidDirection { Buy, Sell }

    public enum BidStatus { Active, Cancelled }

    public enum BidVerificationResultType { Ok, InvalidBidData, VerificationFailed }

    public enum SellBidAmountType { Amount }

    public enum CommandType { StartSession, StopSession, StartSection, StopSection, AddSession, StopSms }

    public enum TradeWorkRegime { Daily, Weekly }

    public enum LimitPeriodType { Day, Week, Month }
}
