/*
 * Enumerations for user status, roles, rank, and broker relations with traders or clients.
 */
namespace SP.Common.Enums.Users
{
    public enum UserStatus { Active, Blocked }

    public enum RoleCode { Trader, Broker, Client, Admin }

    public enum RankStatus { None, Junior, Senior }

    public enum RelationStatus { Active, Cancelled }

    public enum RelationType { BrokerTrader, BrokerClient }
}
