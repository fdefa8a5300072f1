/*
 * LoadData sorts the bids, fills missing contract numbers and binds the list to a read-only grid,
 * keeping the contracts and main form for later calls. CancelSelectedBid relies on that stored
 * state. It builds a cancel request from the focused bid and the main form's user and connection,
 * then sends it through the main form's bidding service. On success it fetches the bids again and
 * passes them back through LoadData. The custom-draw handler turns enum values and row positions
 * into display text without touching the bound objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using ProtoBuf.Grpc;
using SP.Common.Enums.Trades;
using Serilog;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Contract;
using Trading.Desktop.Forms;
using Trading.Desktop.Helpers;
using Trading.Grpc.Models.Request;

namespace Trading.Desktop.Controls
{
    /// <summary>
    /// The trader's own bids, newest first, in the main window's "Заявки" panel.
    /// </summary>
    public partial class MyBidsControl : UserControl
    {
        /// <summary>
        /// Holds the list bound to the grid; LoadData replaces it whole rather than editing it in
        /// place.
        /// </summary>
        private List<BidResultModel> _bids = new List<BidResultModel>();
        /// <summary>
        /// Kept so the reload after a cancel can fill contract numbers again without the caller
        /// passing the list.
        /// </summary>
        private List<ContractModel> _contracts;
        /// <summary>
        /// Set by LoadData; CancelSelectedBid takes the user, connection and services from it.
        /// </summary>
        private MainForm _mainForm;

        public MyBidsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// May be called from a hub handler, so the grid is bound through SafeInvoke. A bid without
        /// a contract number takes it from the contract list.
        /// </summary>
        public void LoadData(List<BidResultModel> bids, List<ContractModel> contracts, MainForm mainForm)
        {
            _mainForm = mainForm;
            _contracts = contracts ?? new List<ContractModel>();
            // The sort copies into a new list, so the caller's list keeps its order, while the bid
            // objects stay shared. For example, bids received at 10:01 and 10:05 show the 10:05
            // one first.
            _bids = (bids ?? new List<BidResultModel>()).OrderByDescending(b => b.ReceiveDate).ToList();

            foreach (var bid in _bids.Where(b => string.IsNullOrEmpty(b.ContractNumber)))
            {
                // When no contract's EntityId matches the bid's ContractId, the number becomes
                // null.
                bid.ContractNumber = _contracts.FirstOrDefault(c => c.EntityId == bid.ContractId)?.Number;
            }

            cntlMyBids.SafeInvoke(() =>
            {
                cntlMyBids.DataSource = _bids;
                vwMyBids.RefreshData();
                cntlMyBids.RefreshDataSource();
            });
        }

        /// <summary>
        /// Sends a cancel for the focused bid over gRPC, as bids are sent: the request carries the
        /// bid's own data with Status = Cancelled, its Id in Uuid and its RequestId. A successful
        /// answer reloads the list.
        /// </summary>
        public async void CancelSelectedBid()
        {
            // With no focused row, for example on an empty grid, the pattern match fails and the
            // user is asked to pick a bid.
            if (!(vwMyBids.GetFocusedRow() is BidResultModel bid))
            {
                MessageBox.Show("Выберите заявку!", "Отмена заявки");
                return;
            }

            // Only active bids can be cancelled; BidStatus has just Active and Cancelled.
            if (bid.Status != BidStatus.Active)
            {
                MessageBox.Show("Заявка уже отменена!", "Отмена заявки");
                return;
            }

            if (DialogResult.Yes != MessageBox.Show($"Отменить заявку по контракту {bid.ContractNumber}?", "Отмена заявки", MessageBoxButtons.YesNo))
                return;

            try
            {
                // Every field except the trader, the status and the connection data is copied from
                // the stored bid. The trader comes from the signed-in user, not from the bid.
                // WsConnectionId is null when there is no trading connection.
                var request = new BidRequestModel
                {
                    RequestId = bid.RequestId,
                    Uuid = bid.Id,
                    TraderId = _mainForm.Identity.CurrentUser.Id,
                    BrokerId = bid.BrokerId,
                    ClientId = bid.ClientId,
                    Amount = bid.Amount,
                    Price = bid.Price,
                    Contract = bid.ContractId,
                    TradeId = bid.TradeId,
                    SessionId = bid.SessionId,
                    SectionId = bid.SectionId,
                    Direction = bid.Direction,
                    Type = bid.Type,
                    AmountType = bid.SellAmountType,
                    Status = BidStatus.Cancelled,
                    WsConnectionId = _mainForm.TradingWSConnection?.ConnectionId,
                    ConnectedServerAddress = _mainForm.WSServer
                };

                // The whole request is logged as JSON before sending, so the log shows what was
                // sent even if the call throws.
                Log.Information("{0}:{1}", "Bid cancel", $"[{JsonConvert.SerializeObject(request)}]");

                var response = await _mainForm.BiddingService.ToBid(request, CallContext.Default);

                // A null response counts as a failure, and its error then reaches the message
                // helper as null.
                if (response != null && response.Success)
                {
                    ToastHelper.Notify(_mainForm, "Уведомление торговой системы.", $"Заявка по контракту {bid.ContractNumber} отменена");
                    // The list is fetched again rather than one row being edited, so the grid
                    // shows the statuses as they now stand; the stored contracts and form are
                    // reused.
                    LoadData(await _mainForm.AccessoryService.GetMyBids(_mainForm.Identity.CurrentUser.Id), _contracts, _mainForm);
                }
                else
                {
                    MessageBox.Show(BidHelper.GetDisplayErrorMessage(response?.Error), "Отмена заявки");
                }
            }
            catch (Exception ex)
            {
                Log.Information("{0}:{1}", "Bid cancel", ex.Message);
                // Any exception ends here, including a failed reload after a cancel that had
                // succeeded.
                MessageBox.Show("Ошибка при отмене заявки: " + (ex.InnerException?.Message ?? ex.Message), "Отмена заявки");
            }
        }

        /// <summary>
        /// Direction and status are shown in Russian; the row number is drawn from the row handle.
        /// </summary>
        private void vwMyBids_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles are rows such as group rows, with no bid behind them.
            if (e.RowHandle < 0 || !(((GridView)sender).GetRow(e.RowHandle) is BidResultModel bid))
                return;

            // Handle 0 displays as 1, handle 1 as 2, and so on. Any direction other than Buy shows
            // as Продажа, and any status other than Active shows as Отменена.
            if (e.Column == colNumber)
                e.DisplayText = $"{e.RowHandle + 1}";
            else if (e.Column == colDirection)
                e.DisplayText = bid.Direction == BidDirection.Buy ? "Покупка" : "Продажа";
            else if (e.Column == colStatus)
                e.DisplayText = bid.Status == BidStatus.Active ? "Активна" : "Отменена";
        }
    }
}
