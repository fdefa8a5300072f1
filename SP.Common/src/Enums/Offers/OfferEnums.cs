/*
 * Enumerations for an offer's direction, sell or buy, and its subtype.
 */
namespace SP.Common.Enums.Offers
{
    public enum OfferType { Sell, Buy }

    public enum OfferSubType { Standard, Special }
}
