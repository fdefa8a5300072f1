/*
 * Flattened deal summary: contract number, direction, price, amount, cost, the counterpart as a
 * plain string, and deal status and state, with no nested models.
 */
using SP.Common.Enums.Deal;
using SP.Common.Enums.Trades;
using System;

namespace Trading.Common.Models.Trade
{
    public class DealResultModel: FactoryBaseModel
    {
        public DateTime DealDate { get; set; }
        public string ContractNumber { get; set; }
        public BidDirection Direction { get; set; }
        public decimal Price { get; set; }
        public int Amount { get; set; }
        public decimal DealCost { get; set; }
        public string CounterPart { get; set; }
        public DealStatus Status { get; set; }
        public DealState State { get; set; }
    }
}
