/*
 * Enumerations for a deal's status, progress state, buyer or seller position, and recovery.
 */
namespace SP.Common.Enums.Deal
{
    public enum DealStatus { New, Signed, Cancelled }

    public enum DealState { Open, Paid, Delivered, Closed }

    public enum DealPosition { Buyer, Seller }

    public enum DealRecoveredStatus { None, Recovered }
}
