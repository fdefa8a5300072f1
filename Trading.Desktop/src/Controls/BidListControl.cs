/*
 * Shows the active bids of one contract in the current trading session as a coloured grid, with
 * the put-up amount, contract number and start price in the header. Each load fetches the
 * contract's bids through the main form's service and keeps only the active ones of the active
 * session in _results. PopulateBids derives the header figures from them and calls FormatData to
 * rebuild bidsList, which is the grid's data source. Both LoadData overloads also subscribe to the
 * contract's hub channel, so pushed bids edit _results and rerun PopulateBids, and
 * LoadDataViaRefresh reloads without subscribing. The grid's RowStyle and CustomDrawCell handlers
 * read bidsList and _results, and btnNewBid_Click opens a sell or buy bid window using fields that
 * the five-argument LoadData stores.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.AspNetCore.SignalR.Client;
using SP.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Contract;
using Trading.Common.Models.Trade;
using Trading.Desktop.Forms;
using Trading.Desktop.Models;
using Trading.Desktop.Properties;
using Trading.Desktop.Helpers;

namespace Trading.Desktop.Controls
{
    public partial class BidListControl : UserControl
    {
        /// <summary>
        /// Active bids of the active session for the current contract, filtered on load and then
        /// edited by hub pushes; FormatData, the draw handlers and the hub callbacks all read this
        /// list, and PopulateBids swaps in a new empty list when there are no bids.
        /// </summary>
        private List<BidResultModel> _results;
        /// <summary>
        /// Sum of the Amount of active buy bids; FormatData uses it up against the sell bids.
        /// </summary>
        private decimal _totalPutUp;
        /// <summary>
        /// Price of the first buy bid for the current contract, or 0 if there is none; sell bids at
        /// or above it are matched against the put-up total, cheaper ones are not.
        /// </summary>
        private decimal _startPrice;
        private ContractModel _currentContract;
        private MainForm _mainForm;
        /// <summary>
        /// This field and the two after it are set only by the five-argument LoadData, and
        /// btnNewBid_Click passes them on to the bid windows.
        /// </summary>
        private List<ContractModel> _contracts;
        private List<ContractModel> _traderContracts;
        private ContractControl _contractControl;

        /// <summary>
        /// The grid's data source; FormatData clears and refills this one instance, so the grid
        /// must be refreshed for the changes to show.
        /// </summary>
        private List<BidListViewModel> bidsList = new List<BidListViewModel>();
        
        public BidListControl()
        {
            InitializeComponent();
        }

        private void WriteLog(string category, string message)
        {
            Serilog.Log.Information("{0}:{1}", category, message);
        }

        /// <summary>
        /// Builds one row for each sell bid in _results, ranked by price from high to low and, at
        /// equal price, oldest first; buy bids get no row. In that order each bid priced at or
        /// above _startPrice takes its Amount out of _totalPutUp, and rows that fit fully, the one
        /// row that crosses past the total, rows after it and rows below the start price each get
        /// their own back colour.
        /// </summary>
        private void FormatData()
        {
            var sellBids = _results
                .Where(s => s.Direction == SP.Common.Enums.Trades.BidDirection.Sell)
                .OrderByDescending(s => s.Price)
                .ThenBy(s => s.ReceiveDate)
                .ToList();

            // With a put-up total of 100 and a start price of 50, sell amounts 40 and 50 leave 60
            // and then 10, so both fit fully; a next amount of 30 takes it to -20 and that row
            // shows "30/10"; a following 10 leaves -30 and gets the after-crossing colour.
            var restOfTotalPutUp = _totalPutUp;
            // Set once the total is used up, either exactly or by the partial row, so at most one
            // row is marked partial.
            var fixRestOfTotalPutUp = false;

            bidsList.Clear();

            foreach (var item in sellBids)
            {
                var tempListViewModel = new BidListViewModel();

                if (item.Price >= _startPrice)
                {
                    restOfTotalPutUp -= item.Amount;

                    if (restOfTotalPutUp >= 0)
                    {
                        tempListViewModel = new BidListViewModel
                        {
                            Id = item.Id,
                            Amount = item.Amount,
                            BackColor = Color.FromArgb(162, 215, 111),
                            IsPartially = false,
                            Partially = $"{item.Amount}",
                            Price = item.Price,
                            ReceiveDate = item.ReceiveDate,
                            PriceStr = item.Price.ConvertToString()
                        };
                    }
                    // Once the flag is set, every later matched bid lands here, because the
                    // running rest only keeps falling below zero.
                    if (restOfTotalPutUp < 0 && fixRestOfTotalPutUp)
                    {
                        tempListViewModel = new BidListViewModel
                        {
                            Id = item.Id,
                            Amount = item.Amount,
                            IsPartially = false,
                            BackColor = Color.FromArgb(248, 207, 61),
                            Partially = $"{item.Amount}",
                            Price = item.Price,
                            ReceiveDate = item.ReceiveDate,
                            PriceStr = item.Price.ConvertToString()
                        };
                    }

                    if (restOfTotalPutUp < 0 && !fixRestOfTotalPutUp)
                    {
                        // Part of this bid that still fits: a bid of 30 that takes the rest to -20
                        // gives 30 - 20 = 10.
                        var fittingAmount = item.Amount - Math.Abs(restOfTotalPutUp);

                        tempListViewModel = new BidListViewModel
                        {
                            Id = item.Id,
                            Amount = item.Amount,
                            IsPartially = true,
                            BackColor = Color.FromArgb(228, 178, 238),
                            Partially = $"{item.Amount}/{fittingAmount}",
                            Price = item.Price,
                            ReceiveDate = item.ReceiveDate,
                            PriceStr = item.Price.ConvertToString()
                        };
                        fixRestOfTotalPutUp = true;
                    }

                    // An exact hit on zero sets the flag without a partial row, so the next
                    // matched bid gets the after-crossing colour instead of showing as "amount/0".
                    if (restOfTotalPutUp == 0)
                    {
                        fixRestOfTotalPutUp = true;
                    }
                }
                else
                {
                    // Because of the descending price order these rows all come after the matched
                    // ones, and they leave restOfTotalPutUp unchanged.
                    tempListViewModel = new BidListViewModel
                    {
                        Id = item.Id,
                        Amount = item.Amount,
                        IsPartially = false,
                        BackColor = Color.FromArgb(242, 105, 78),
                        ForeColor = Color.White,
                        Partially = $"{item.Amount}",
                        Price = item.Price,
                        ReceiveDate = item.ReceiveDate,
                        PriceStr = item.Price.ConvertToString()
                    };
                }
                bidsList.Add(tempListViewModel);
            }
        }

        /// <summary>
        /// Stores the contract and main form, which PopulateBids, the draw handlers and the button
        /// use later, then fetches, filters and draws the bids before it subscribes to live updates
        /// for this contract.
        /// </summary>
        public async System.Threading.Tasks.Task LoadData(ContractModel contract, MainForm mainForm)
        {
            _mainForm = mainForm;
            _currentContract = contract;

            var results = new List<BidResultModel>();

            // A failed fetch is logged and shows an empty list instead of propagating.
            try
            {
                // Bids are requested by the current user's id and the contract's entity id.
                results = await _mainForm.AccessoryService.GetBidsByContract(_mainForm.Identity.CurrentUser.Id, _currentContract.EntityId);
            }
            catch (Exception ex)
            {
                WriteLog("Load data", ex.Message);
                results = new List<BidResultModel>();
            }
            finally
            {
                var session = _mainForm.GetActiveSession();
                // Because this runs in finally, it also runs on the empty list after a failed
                // fetch, which clears the grid and sets the header figures to zero. Active bids of
                // another trade or session are dropped.
                _results = results
                    .Where(x => x.Status == SP.Common.Enums.Trades.BidStatus.Active && x.TradeId == session.TradeId && x.SessionId == session.Id).ToList();
                PopulateBids(_results);
            }

            // The channel name is "new-bid-channel-" followed by the contract id. Each call to
            // this method adds another handler. The hub callback does not run on the UI thread, so
            // it is marshalled to the grid's thread before _results and bidsList change.
            _mainForm.TradingWSConnection.On<BidModel>($"new-bid-channel-{_currentContract.EntityId}", (bid) => UIHelper.SafeInvoke(cntlBidsList, () =>
            {
                // Active bids not yet in the list are appended, so a bid that a reload already
                // brought is not listed twice. Cancelled bids are removed. Anything else returns
                // before recalculating, so the grid is left unchanged.
                if (bid.Status == SP.Common.Enums.Trades.BidStatus.Active && !_results.Any(x => x.Id == bid.Id))
                {
                    // The contract fields come from the contract argument captured when this
                    // handler was registered, not from _currentContract.
                    var item = new BidResultModel
                    {
                        ContractId = contract.EntityId,
                        ContractNumber = contract.Number,
                        ClientName = contract.User?.OrganizationName,
                        ClientTin = contract.User?.Tin,
                        ProductId = contract.ProductId.GetValueOrDefault(),
                        ProductName = contract.Product?.Name,
                        ProductMark = contract.Mark?.Name,
                        Price = bid.Price,
                        Amount = bid.Amount,
                        Direction = bid.Direction,
                        BrokerId = bid.BrokerId,
                        TraderId = bid.TraderId,
                        ClientId = bid.ClientId,
                        Id = bid.Id,
                        ReceiveDate = bid.ReceiveDate
                    };

                    _results.Add(item);
                }
                else if (bid.Status == SP.Common.Enums.Trades.BidStatus.Cancelled)
                {
                    // For an id that is not in the list this gives null, and List.Remove then
                    // returns false and leaves the list as it is, but the grid is still
                    // recalculated.
                    var item = _results.FirstOrDefault(x => x.Id == bid.Id);
                    _results.Remove(item);
                }
                else
                {
                    return;
                }

                // The put-up total, start price and colours depend on every bid, so they are all
                // recomputed as on load rather than just the changed row.
                PopulateBids(_results);

                // Refresh repaints the grid and RefreshDataSource makes it reread the rebuilt
                // bidsList.
                UIHelper.SafeInvoke(cntlBidsList, () =>
                {
                    cntlBidsList.Refresh();
                    cntlBidsList.RefreshDataSource();
                });
            }));
        }

        /// <summary>
        /// Same flow as the two-argument overload; it also stores the contract lists and contract
        /// control that btnNewBid_Click hands to the bid windows. If only the other overload was
        /// used, the button passes whatever these fields held before.
        /// </summary>
        public async System.Threading.Tasks.Task LoadData(List<ContractModel> contracts, ContractModel contract, MainForm mainForm, List<ContractModel> traderContracts, ContractControl contractControl)
        {
            _mainForm = mainForm;
            _currentContract = contract;
            _contracts = contracts;
            _traderContracts = traderContracts;
            _contractControl = contractControl;

            var results = new List<BidResultModel>();

            try
            {
                results = await _mainForm.AccessoryService.GetBidsByContract(_mainForm.Identity.CurrentUser.Id, _currentContract.EntityId);
            }
            catch (Exception ex)
            {
                WriteLog("Load data", ex.Message);
                results = new List<BidResultModel>();
            }
            finally
            {
                var session = _mainForm.GetActiveSession();
                _results = results
                    .Where(x => x.Status == SP.Common.Enums.Trades.BidStatus.Active && x.TradeId == session.TradeId && x.SessionId == session.Id).ToList();
                PopulateBids(_results);
            }

            _mainForm.TradingWSConnection.On<BidModel>($"new-bid-channel-{_currentContract.EntityId}", (bid) => UIHelper.SafeInvoke(cntlBidsList, () =>
            {
                if (bid.Status == SP.Common.Enums.Trades.BidStatus.Active && !_results.Any(x => x.Id == bid.Id))
                {
                    var item = new BidResultModel
                    {
                        ContractId = contract.EntityId,
                        ContractNumber = contract.Number,
                        ClientName = contract.User?.OrganizationName,
                        ClientTin = contract.User?.Tin,
                        ProductId = contract.ProductId.GetValueOrDefault(),
                        ProductName = contract.Product?.Name,
                        ProductMark = contract.Mark?.Name,
                        Price = bid.Price,
                        Amount = bid.Amount,
                        Direction = bid.Direction,
                        BrokerId = bid.BrokerId,
                        TraderId = bid.TraderId,
                        ClientId = bid.ClientId,
                        Id = bid.Id,
                        ReceiveDate = bid.ReceiveDate
                    };

                    _results.Add(item);
                }
                else if (bid.Status == SP.Common.Enums.Trades.BidStatus.Cancelled)
                {
                    var item = _results.FirstOrDefault(x => x.Id == bid.Id);
                    _results.Remove(item);
                }
                else
                {
                    return;
                }

                PopulateBids(_results);

                UIHelper.SafeInvoke(cntlBidsList, () =>
                {
                    cntlBidsList.Refresh();
                    cntlBidsList.RefreshDataSource();
                });
            }));
        }

        /// <summary>
        /// Reloads and redraws the bids like LoadData but adds no hub handler, so it can be
        /// repeated without adding subscriptions; the stored contract lists are left as they were.
        /// </summary>
        public async System.Threading.Tasks.Task LoadDataViaRefresh(ContractModel contract, MainForm mainForm)
        {
            _mainForm = mainForm;
            _currentContract = contract;

            var results = new List<BidResultModel>();

            try
            {
                results = await _mainForm.AccessoryService.GetBidsByContract(_mainForm.Identity.CurrentUser.Id, _currentContract.EntityId);
            }
            catch (Exception ex)
            {
                WriteLog("Load data", ex.Message);
                results = new List<BidResultModel>();
            }
            finally
            {
                var session = _mainForm.GetActiveSession();
                _results = results
                    .Where(x => x.Status == SP.Common.Enums.Trades.BidStatus.Active && x.TradeId == session.TradeId && x.SessionId == session.Id).ToList();
                PopulateBids(_results);
            }
        }

        /// <summary>
        /// Sets the header figures from the bids, then rebuilds and rebinds the rows; every caller
        /// here passes _results itself.
        /// </summary>
        private void PopulateBids(IEnumerable<BidResultModel> results)
        {
            if (results == null || !results.Any())
            {
                // Replacing _results gives later code, including the hub callbacks, a non-null
                // list when the input is null or empty.
                _results = new List<BidResultModel>();
                _totalPutUp = 0;
                _startPrice = 0;
            }
            else
            {
                _totalPutUp = results.
                    Where(s => s.Direction == SP.Common.Enums.Trades.BidDirection.Buy && s.Status == SP.Common.Enums.Trades.BidStatus.Active)
                    .Sum(s => s.Amount);

                // Reads the field rather than the parameter; in every call here they are the same
                // list.
                var bid = _results.
                    FirstOrDefault(s => s.Direction == SP.Common.Enums.Trades.BidDirection.Buy && s.ContractId == _currentContract.EntityId);

                // With no buy bid the start price is 0, so FormatData treats every sell bid with a
                // price of 0 or more as matched.
                _startPrice = bid?.Price ?? 0;
            }

            FormatData();

            lblValuePutUpAmount.Text = _totalPutUp.ConvertToString();
            lblValueContractNumber.Text = _currentContract.Number;
            lblValueStartPrice.Text = _startPrice.ConvertToString();
            
            // The same list instance is bound again, and the refresh calls that follow make the
            // view reread its rows.
            cntlBidsList.DataSource = bidsList;
            vwBidList.RefreshData();
            cntlBidsList.RefreshDataSource();
        }

        /// <summary>
        /// Colours each row from the BidListViewModel whose Id matches the row's Id column, which
        /// is in the view but not visible; rows with no match keep the default look.
        /// </summary>
        private void vwBidList_RowStyle(object sender, RowStyleEventArgs e)
        {
            var view = (GridView)sender;
            // Negative handles are not data rows, so they are skipped.
            if (e.RowHandle >= 0)
            {
                var bidId = view.GetRowCellDisplayText(e.RowHandle, "Id");

                var listViewModel = bidsList.FirstOrDefault(x => x.Id == bidId);

                if (listViewModel != null)
                {
                    e.Appearance.BackColor = listViewModel.BackColor;
                    e.Appearance.ForeColor = listViewModel.ForeColor;
                    // Lets these colours take precedence over the view's other row appearances.
                    e.HighPriority = true;
                }
            }
        }

        /// <summary>
        /// Draws the profile image at the cell's top-left, 20 by 20 pixels, in the 20-pixel-wide
        /// untitled first column, for bids whose TraderId equals the current user's id.
        /// </summary>
        private void vwBidList_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var view = (GridView)sender;
            if (e.RowHandle >= 0 && e.Column.Name == "colMyBids")
            {
                var traderId = _mainForm.Identity.CurrentUser.Id;
                // The Id cell value is cast to string, so the bound Id must be a string.
                var bidId = (string)view.GetRowCellValue(e.RowHandle, "Id");
                var result = _results.FirstOrDefault(x => x.Id == bidId);
                // A row whose bid is no longer in _results gets no image.
                if (result == null)
                {
                    return;
                }

                if (result.TraderId == traderId)
                {
                    e.Graphics.DrawImage(Resources.profile, new Rectangle(e.Bounds.X, e.Bounds.Y, 20, 20));
                }
            }
        }

        /// <summary>
        /// Opens a new bid window that matches the active section's mode; nothing happens when
        /// there is no active section or its mode is neither Sell nor Buy.
        /// </summary>
        private void btnNewBid_Click(object sender, EventArgs e)
        {
            var section = _mainForm.GetActiveSection();
            if (section == null) 
            {
                return;
            }
            else
            {
                switch (section.Mode)
                {
                    case SP.Common.Enums.Trades.SectionMode.Sell:
                        var sellBidControl = _mainForm.CreateSellBidControl();
                        // The sell window gets the contract lists and contract control stored by
                        // the five-argument LoadData, along with the current contract.
                        sellBidControl.LoadData(_contracts, _traderContracts, _mainForm, _contractControl, _currentContract);
                        _mainForm.ShowFloatWindow(sellBidControl, "Новая заявка", 410, 300);
                        break;
                    case SP.Common.Enums.Trades.SectionMode.Buy:
                        var buyBidControl = _mainForm.CreateBuyBidControl();
                        buyBidControl.LoadData(_contracts, _mainForm, _currentContract);

                        // The buy window is shown only when loading it found at least one client;
                        // otherwise the control that was created is never shown.
                        if (buyBidControl._clients != null && buyBidControl._clients.Count > 0)
                        {
                            _mainForm.ShowFloatWindow(buyBidControl, "Новая заявка", 532, 300);
                        }

                        break;
                }
            }
        }
    }
}
