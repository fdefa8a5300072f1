/*
 * Shared enumerations for account type, client residency and monopoly type.
 */
namespace SP.Common.Enums
{
    public enum AccountType { Individual, Legal }

    public enum ClientType { Resident, NonResident }

    public enum MonopolyType { None, Natural, State }
}
