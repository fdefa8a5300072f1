/*
 * Enumerations for an order's direction, sell or buy, and its status.
 */
namespace SP.Common.Enums.Orders
{
    public enum OrderType { Sell, Buy }

    public enum OrderStatus { New, Done, Cancelled }
}
