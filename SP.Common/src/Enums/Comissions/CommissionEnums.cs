/*
 * Two-member enumerations for commission tariffs, rate methods and rate types.
 */
namespace SP.Common.Enums.Comissions
{
    public enum TariffType { Fixed, Percent }

    public enum RateMethod { Fixed, Percent }

    public enum RateType { Exchange, Broker }
}
