/*
 * Shows one contract's buy bids as price levels measured against the quantity offered by its sell
 * bids. LoadData fetches the current user's bids for the contract; Populate passes them to
 * FormatData, which keeps the active bids of the current trade and session and takes the offered
 * amount and start price from the sells. CalculateQuotation then builds colored price levels,
 * which are bound to the grid and summarized in the header labels. The five-argument LoadData also
 * subscribes to a per-contract SignalR channel whose messages add or remove buy bids and recompute
 * the levels. RowStyle paints each row from its level's color, and the new-bid button opens a sell
 * or buy form depending on the active section's mode.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using SP.Common.Enums.Trades;
using SP.Common.Extensions;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Trade;
using Trading.Desktop.Forms;
using Trading.Desktop.Helpers;
using Trading.Desktop.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Trading.Common.Models.Contract;

namespace Trading.Desktop.Controls
{
    public partial class QuotationControl : UserControl
    {
        #region Constructor
        public QuotationControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Supplies the active session, section and trade settings, the bid service and the
        /// websocket connection; both LoadData overloads set it before anything reads it.
        /// </summary>
        private MainForm _mainForm;
        /// <summary>
        /// Holds the active bids of the current trade and session; the live handler edits this list
        /// in place between full loads.
        /// </summary>
        private List<BidResultModel> _bidResults;
        /// <summary>
        /// Holds the price levels in display order. CalculateQuotation replaces it with a new list
        /// on every call, which is why the grid's DataSource is assigned again after each
        /// calculation.
        /// </summary>
        private List<QuotationItem> _quotations;
        private ContractModel _currentContract;
        /// <summary>
        /// Both values come only from sell bids in FormatData. Live messages change only buy bids,
        /// so they stay as loaded until the next LoadData.
        /// </summary>
        private decimal _startPrice;
        private decimal _amount;
        private SessionModel _currentSession;
        private SectionModel _currentSection;
        private TradeModel _currentTrade;

        /// <summary>
        /// These three are set only by the five-argument LoadData and are handed on by the new-bid
        /// button.
        /// </summary>
        private List<ContractModel> _contracts;
        private List<ContractModel> _traderContracts;
        private ContractControl _contractControl;
        #endregion

        #region Methods

        private void FormatData(IEnumerable<BidResultModel> bidsResult)
        {
            var data = bidsResult.ToList();
            // With no bids everything resets and _quotations is rebuilt empty.
            if (!data.Any())
            {
                _bidResults = new List<BidResultModel>();
                _amount = default;
                _startPrice = default;
                CalculateQuotation();
                return;
            }
            _currentSession = _mainForm.GetActiveSession();
            _currentSection = _mainForm.GetActiveSection();
            _currentTrade = _mainForm.TradeSettings;
            _bidResults = data.Where(a => a.TradeId == _currentTrade.Id && a.SessionId == _currentSession.Id &&
            a.Status == BidStatus.Active).ToList();
            var sells = _bidResults.Where(a => a.Direction == BidDirection.Sell && a.Status == BidStatus.Active).ToList();
            _amount = sells.Sum(a => a.Amount);
            // The start price is the price of the first active sell in the order the service
            // returned them; with no sells both the amount and the start price are zero.
            _startPrice = sells.FirstOrDefault()?.Price ?? decimal.Zero;
            CalculateQuotation();
        }

        private void WriteLog(String category, string message)
        {
            // Serilog fills the two positional placeholders with the category and the message.
            Log.Information("{0}:{1}", category, message);
        }

        /// <summary>
        /// Needs _mainForm and _currentContract already set, which both LoadData overloads do
        /// first.
        /// </summary>
        private void Populate(IEnumerable<BidResultModel> bidResult, bool fromRefresh)
        {
            FormatData(bidResult);

            lblValueContract.Text = _currentContract.Number;
            lblValuePutUpAmount.Text = _amount.ConvertToString();
            lblValueStartPrice.Text = _startPrice.ConvertToString();

            ctrlQuotation.DataSource = _quotations;
            grdQuotation.RefreshData();
            ctrlQuotation.RefreshDataSource();

            // Only a call with fromRefresh false registers a handler, and each such call registers
            // one more on the connection.
            if (!fromRefresh)
            {
                _mainForm.TradingWSConnection.On<BidModel>(
                    $"new-bid-channel-{_currentContract.EntityId}",
                    (bid) => UIHelper.SafeInvoke(ctrlQuotation, () =>
                    {
                        // The handler is called on the SignalR client thread and is marshalled to the
                        // grid's thread, so the lists the grid reads change only there. The trade and
                        // session are read again on every message, so a change of session takes
                        // effect without registering again.
                        if (bid != null)
                        {
                            var currentTradeId = _mainForm.TradeSettings.Id;
                            var currentSessionId = _mainForm.GetActiveSession().Id;
                            var currentSectionId = _mainForm.GetActiveSection().Id;
                            if (bid.TradeId == currentTradeId && bid.SessionId == currentSessionId)
                            {
                                // Only cancelled buy bids are taken out, and only active buy
                                // bids are added.
                                if (bid.Status == BidStatus.Cancelled && bid.Direction == BidDirection.Buy
                                    && bid.Type == BidType.Bid)
                                {
                                    // Matching is by bid id, so a cancellation for a bid not in
                                    // the list changes nothing.
                                    var deleteBid = _bidResults.FirstOrDefault(a => a.Id == bid.Id);
                                    if (deleteBid != null)
                                        _bidResults.RemoveAll(a => a.Id == deleteBid.Id);
                                }
                                // The id check keeps a repeated message for the same bid from
                                // being counted twice.
                                if (bid.Status == BidStatus.Active && bid.Direction == BidDirection.Buy &&
                                    bid.Type == BidType.Bid && !_bidResults.Any(a => a.Id == bid.Id))
                                    _bidResults.Add(new BidResultModel
                                    {
                                        Amount = bid.Amount,
                                        Price = bid.Price,
                                        Id = bid.Id,
                                        Direction = bid.Direction,
                                        ReceiveDate = bid.ReceiveDate,
                                        BrokerId = bid.BrokerId,
                                        ClientId = bid.ClientId,
                                        ConnectedServerAddress = bid.ConnectedServerAddress,
                                        Status = bid.Status,
                                        Type = bid.Type,
                                        RequestTime = bid.ReceiveDate,
                                        SessionId = bid.SessionId,
                                        SectionId = bid.SectionId,
                                        TradeId = bid.TradeId,
                                        TraderId = bid.TraderId,
                                        ParentId = bid.ParentId
                                    });

                                CalculateQuotation();
                                // The rebinding follows at once on the same thread, before the
                                // grid paints again.
                                UIHelper.SafeInvoke(
                                    ctrlQuotation,
                                    () => 
                                    {
                                        ctrlQuotation.DataSource = _quotations;
                                        grdQuotation.RefreshData();
                                        ctrlQuotation.RefreshDataSource();
                                    });
                            }
                        }
                    }));
            }
        }
        /// <summary>
        /// Paints each data row with the color CalculateQuotation chose for its price level.
        /// </summary>
        private void grdQuotation_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView grdQuotationDataView = (GridView)sender;
            // Negative row handles are not data rows and have no level to look up.
            if (e.RowHandle < 0)
            {
                return;
            }
            string bidPrice = grdQuotationDataView.GetRowCellDisplayText(e.RowHandle, "BidPriceStr");
            // The row is matched back to its level by comparing the displayed price text with each
            // level's formatted price, so both must go through the same ConvertToString
            // formatting.
            e.Appearance.BackColor = this._quotations.FirstOrDefault(a => a.BidPrice.ConvertToString() == bidPrice).Color;
            // Gives this background priority over the grid's other appearance settings.
            e.HighPriority = true;
        }
        /// <summary>
        /// Reloads without subscribing to live updates, passing fromRefresh true to Populate.
        /// </summary>
        public async Task LoadData(ContractModel contract, MainForm mainForm)
        {
            _mainForm = mainForm;
            _currentContract = contract;
            var bidResults = new List<BidResultModel>();
            try
            {
                bidResults =
                     await _mainForm.AccessoryService.GetBidsByContract(_mainForm.Identity.CurrentUser.Id,
                         _currentContract.EntityId);
            }
            catch (Exception ex)
            {
                // A failed fetch is logged and shown as an empty contract: zero amounts and an
                // empty grid.
                WriteLog("Load data", ex.Message);
                bidResults = new List<BidResultModel>();
            }
            finally
            {
                Populate(bidResults, true);
            }
        }

        /// <summary>
        /// Loads the contract and subscribes to its live bid channel; it also stores the lists the
        /// new-bid button needs.
        /// </summary>
        public async Task LoadData(List<ContractModel> contracts, List<ContractModel> traderContracts, ContractModel contract, ContractControl contractControl, MainForm mainForm)
        {
            _mainForm = mainForm;
            _currentContract = contract;
            _contracts = contracts;
            _traderContracts = traderContracts;
            _contractControl = contractControl;
            var bidResults = new List<BidResultModel>();
            try
            {
                bidResults =
                     await _mainForm.AccessoryService.GetBidsByContract(_mainForm.Identity.CurrentUser.Id, _currentContract.EntityId);
            }
            catch (Exception ex)
            {
                WriteLog("Load data", ex.Message);
                bidResults = new List<BidResultModel>();
            }
            finally
            {
                Populate(bidResults, false);
            }
        }
        /// <summary>
        /// Example with an offered amount of 200 and a start price of 220000, and levels of 120
        /// lots at 250000, 100 at 230000, 50 at 225000 and 30 at 210000. Remaining 80 gives green;
        /// then -20 with 80 still open gives purple "100 / 80"; then -70 with nothing open gives
        /// yellow; 210000 is below the start price, so red.
        /// </summary>
        private void CalculateQuotation()
        {
            var currentAmount = _amount;
            var startPrice = _startPrice;
            var aboveBids = new List<QuotationItem>();
            var intermediateBids = new List<QuotationItem>();
            var notSatisfyingBids = new List<QuotationItem>();
            var belowBids = new List<QuotationItem>();
            // Decimal division does not truncate, so Price / 100 * 100 equals Price (12345 gives
            // 12345.00) and each distinct price forms its own level. GroupBy keeps the first-seen
            // order, so levels come out from highest price down.
            _quotations = _bidResults
                .Where(a => a.Direction == BidDirection.Buy)
                .OrderByDescending(a => a.Price)
                .ThenBy(a => a.ReceiveDate)
                .GroupBy(a => a.Price / 100 * 100)
                .Select(a => new QuotationItem
                {
                    BidPrice = a.Key,
                    BidCount = a.Count(),
                    LotAmount = a.Sum(b => b.Amount)
                }).ToList();
            foreach (var item in _quotations)
            {
                // The remaining amount is reduced for every level in price order, including levels
                // below the start price.
                currentAmount -= item.LotAmount;
                // A price below the start price is marked red whatever quantity is left.
                if (item.BidPrice < startPrice)
                {
                    item.BidsAmountStr = item.LotAmount.ConvertToString();
                    item.Color = Color.FromArgb(242, 105, 78);
                    item.BidPriceStr = item.BidPrice.ConvertToString();
                    belowBids.Add(item);
                }
                else if (currentAmount >= decimal.Zero)
                {
                    item.BidsAmountStr = item.LotAmount.ConvertToString();
                    item.Color = Color.FromArgb(162, 215, 111);
                    item.BidPriceStr = item.BidPrice.ConvertToString();
                    aboveBids.Add(item);
                }
                else
                {
                    // This is the quantity still open before this level; when it is positive, the
                    // level fills only partly.
                    var amount = currentAmount + item.LotAmount;
                    if (amount > decimal.Zero)
                    {
                        item.BidsAmountStr = item.LotAmount.ConvertToString() + " / " +
                                             amount.ConvertToString();
                        item.Color = Color.FromArgb(228, 178, 238);
                        item.BidPriceStr = item.BidPrice.ConvertToString();
                        intermediateBids.Add(item);
                        continue;
                    }
                    item.BidsAmountStr = item.LotAmount.ConvertToString();
                    item.Color = Color.FromArgb(248, 207, 61);
                    item.BidPriceStr = item.BidPrice.ConvertToString();
                    notSatisfyingBids.Add(item);
                }
            }
            // Refills the list green, purple, yellow, red; each group keeps its descending price
            // order.
            _quotations.Clear();
            _quotations.AddRange(aboveBids);
            _quotations.AddRange(intermediateBids);
            _quotations.AddRange(notSatisfyingBids);
            _quotations.AddRange(belowBids);
        }
        private void btnNewBid_Click(object sender, EventArgs e)
        {
            // Does nothing without an active section; modes other than Sell and Buy also do
            // nothing.
            var section = _mainForm.GetActiveSection();
            if (section == null)
            {
                return;
            }
            switch (section.Mode)
            {
                // A sell section opens the sell form.
                case SectionMode.Sell:
                    var sellBidControl = _mainForm.CreateSellBidControl();
                    // The contract lists and control come from the five-argument LoadData and are
                    // unset after only the two-argument overload.
                    sellBidControl.LoadData(_contracts,_traderContracts, _mainForm, _contractControl, _currentContract);
                    _mainForm.ShowFloatWindow(sellBidControl, "Новая заявка", 410, 300);
                    break;
                // A buy section opens the buy form. That form is shown only when it loaded at
                // least one client.
                case SectionMode.Buy:
                    var buyBidControl = _mainForm.CreateBuyBidControl();
                    buyBidControl.LoadData(_contracts, _mainForm, _currentContract);
                    // _clients is read right after LoadData returns, so the window opens only if
                    // that call has filled it by then.
                    if (buyBidControl._clients != null && buyBidControl._clients.Count > 0)
                        _mainForm.ShowFloatWindow(buyBidControl, "Новая заявка", 532, 300);
                    break;
            }

        }
        #endregion
    }
}
