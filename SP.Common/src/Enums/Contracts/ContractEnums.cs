/*
 * Two-member enumerations for a contract's status, type, form and calculation.
 */
namespace SP.Common.Enums.Contracts
{
    public enum ContractStatus { Active, Closed }

    public enum ContractType { Spot, Forward }

    public enum ContractFormType { Standard, Special }

    public enum CalculationType { Fixed, Percent }
}
