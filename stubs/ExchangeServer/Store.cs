using System;
using System.Collections.Generic;
using System.Linq;
using SP.Common.Enums.Deal;
using SP.Common.Enums.Trades;
using SP.Common.Enums.Users;
using Trading.Common;
using Trading.Common.Models;
using Trading.Common.Models.Bid;
using Trading.Common.Models.Contract;
using Trading.Common.Models.Templates;
using Trading.Common.Models.Trade;
using Trading.Common.Models.User;
using Trading.Grpc.Models.Request;

namespace ExchangeServer;

public class SeedUser : UserModel
{
    public string UserName { get; set; }
    public string Password { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
}

public record SeedDeal(string Id, DateTime DealDate, long ContractId, string BuyerTraderId, string BuyerClientId,
    string SellerTraderId, string SellerClientId, decimal Price, int Amount, DealStatus Status, DealState State);

public record Registration(string TraderId, string TradeId, string ClientId);

public record VersionRecord(string Version, bool Mandatory, string Changelog);

public record OperatorCommand(CommandType Command, string SessionId, string SectionId, SectionMode? Mode);

/// <summary>
/// Everything the back end knows, deserialised from the seed file; every method locks the store.
/// </summary>
public class Store
{
    public TradeModel Trade { get; set; }
    public List<ContractModel> Contracts { get; set; } = new();
    public List<SeedUser> Users { get; set; } = new();
    public List<RelationModel> Relations { get; set; } = new();
    public List<Registration> Registrations { get; set; } = new();
    public List<BidTemplateGroupModel> TemplateGroups { get; set; } = new();
    public List<BidTemplateModel> Templates { get; set; } = new();
    public List<BidResultModel> Bids { get; set; } = new();
    public List<SeedDeal> Deals { get; set; } = new();
    public List<ResponderInfo> Responders { get; set; } = new();
    public VersionRecord Version { get; set; }
    public DateTime? OperDay { get; set; }

    private readonly Dictionary<string, string> _tokens = new();
    private readonly Dictionary<string, DesktopInfo> _desktops = new();
    private long _lastId = 1000;

    public void Init(string selfUrl)
    {
        OperDay ??= DateTime.Today;
        foreach (var c in Contracts)
        {
            c.User = User(c.UserId);
            c.UserName = c.User?.OrganizationName;
        }
        foreach (var r in Responders.Where(r => string.IsNullOrEmpty(r.Url)))
            r.Url = selfUrl;
        Bids.ForEach(Describe);
    }

    /// <summary>
    /// Fills a bid's display fields (contract, product, client, section and session names) from the store.
    /// </summary>
    private void Describe(BidResultModel b)
    {
        var c = Contract(b.ContractId);
        var client = User(b.ClientId);
        var session = Trade.Sessions.FirstOrDefault(s => s.Id == b.SessionId);
        (b.ContractNumber, b.ProductId, b.ProductName, b.ProductMark) = (c?.Number, c?.ProductId ?? 0, c?.Product?.Name, c?.Mark?.Name);
        (b.ClientName, b.ClientTin) = (client?.OrganizationName, client?.Tin);
        (b.SessionName, b.SectionName) = (session?.Name, session?.Sections.FirstOrDefault(s => s.Id == b.SectionId)?.Name);
    }

    private string NewId() => (++_lastId).ToString();

    private SeedUser User(string id) => Users.FirstOrDefault(u => u.EntityId == id);

    private ContractModel Contract(long id) => Contracts.FirstOrDefault(c => c.EntityId == id);

    private SessionModel RunningSession =>
        Trade?.Status == ProcessStatus.Run ? Trade.Sessions.FirstOrDefault(s => s.Status == ProcessStatus.Run) : null;

    private RelationModel BrokerRelation(string traderId) => Relations.FirstOrDefault(r =>
        r.RelationType == RelationType.BrokerTrader && r.Status == RelationStatus.Active && r.ReceiverId.ToString() == traderId);

    // --- membership ---
    public object Login(string userName, string password)
    {
        lock (this)
        {
            var u = Users.FirstOrDefault(x => x.UserName == userName && x.Password == password);
            if (u == null || u.Status != UserStatus.Active || !u.Codes.Contains(RoleCode.Trader)) return null;
            var token = Guid.NewGuid().ToString("N");
            _tokens[token] = u.EntityId;
            return new
            {
                CurrentUser = new { Id = u.EntityId },
                UserEntity = new { Id = u.EntityId, u.UserName, u.FirstName, u.LastName, Attributes = new Dictionary<string, string> { ["organization"] = u.OrganizationName } },
                UserToken = new { AccessToken = token }
            };
        }
    }

    public bool LogOut(string token) { lock (this) return token != null && _tokens.Remove(token); }

    // --- contracts, users ---
    public List<ContractModel> AllContracts() { lock (this) return Contracts.Where(c => c.IsActive).ToList(); }

    public List<ContractModel> SessionContracts()
    {
        lock (this)
        {
            var ids = RunningSession?.Sections.Where(s => s.Status == SectionStatus.Run).SelectMany(s => s.ContractIds).ToHashSet() ?? new();
            return Contracts.Where(c => ids.Contains(c.EntityId)).ToList();
        }
    }

    public List<ContractModel> TraderContracts(string traderId)
    {
        lock (this)
        {
            var clients = Clients(traderId).Select(c => c.EntityId).ToHashSet();
            return Contracts.Where(c => clients.Contains(c.UserId)).ToList();
        }
    }

    public UserModel Broker(string traderId) { lock (this) return User(BrokerRelation(traderId)?.SenderId?.ToString()); }

    public List<UserModel> Clients(string traderId)
    {
        lock (this)
        {
            var broker = BrokerRelation(traderId)?.SenderId;
            return Relations.Where(r => broker != null && r.RelationType == RelationType.BrokerClient && r.Status == RelationStatus.Active && r.SenderId == broker)
                .Select(r => (UserModel)User(r.ReceiverId.ToString())).Where(u => u != null).ToList();
        }
    }

    public List<UserModel> RegisteredClients(string traderId)
    {
        lock (this)
            return Registrations.Where(r => r.TraderId == traderId && r.TradeId == Trade.Id).Select(r => (UserModel)User(r.ClientId)).ToList();
    }

    public string Register(string traderId, string tradeId, string clientId)
    {
        lock (this)
        {
            if (tradeId != Trade.Id) return "Торги не найдены";
            if (!Clients(traderId).Any(c => c.EntityId == clientId)) return "Клиент не принадлежит брокеру трейдера";
            if (Registrations.Any(r => r.TraderId == traderId && r.TradeId == tradeId && r.ClientId == clientId)) return "Клиент уже зарегистрирован";
            Registrations.Add(new Registration(traderId, tradeId, clientId));
            return null;
        }
    }

    public bool Unregister(string traderId, string clientId)
    {
        lock (this) return Registrations.RemoveAll(r => r.TraderId == traderId && r.TradeId == Trade.Id && r.ClientId == clientId) > 0;
    }

    // --- bids, deals ---
    public List<BidResultModel> MyBids(string traderId) { lock (this) return Bids.Where(b => b.TraderId == traderId).ToList(); }

    public List<BidResultModel> ContractBids(long contractId) { lock (this) return Bids.Where(b => b.ContractId == contractId).ToList(); }

    public List<BidResultModel> SellBids() { lock (this) return Bids.Where(b => b.Direction == BidDirection.Sell && b.TradeId == Trade.Id).ToList(); }

    public List<DealResultModel> UserDeals(string userId)
    {
        lock (this)
            return Deals.Where(d => d.BuyerTraderId == userId || d.SellerTraderId == userId).Select(d => new DealResultModel
            {
                Id = d.Id,
                DealDate = d.DealDate,
                ContractNumber = Contract(d.ContractId)?.Number,
                Direction = d.BuyerTraderId == userId ? BidDirection.Buy : BidDirection.Sell,
                Price = d.Price,
                Amount = d.Amount,
                DealCost = d.Price * d.Amount,
                CounterPart = User(d.BuyerTraderId == userId ? d.SellerClientId : d.BuyerClientId)?.OrganizationName,
                Status = d.Status,
                State = d.State
            }).ToList();
    }

    /// <summary>
    /// Checks a bid (or a cancel of a known bid, named by its id in Uuid, else RequestId) and stores it; returns the
    /// bid as broadcast and the reason of a refusal, null when accepted. A stored bid's Id is its RequestId.
    /// </summary>
    public (BidResultModel bid, string error) PlaceBid(BidRequestModel r)
    {
        lock (this)
        {
            var bid = new BidResultModel
            {
                Id = string.IsNullOrEmpty(r.RequestId) ? Guid.NewGuid().ToString() : r.RequestId, ContractId = r.Contract, Price = r.Price, Amount = r.Amount,
                SellAmountType = r.AmountType, Direction = r.Direction, Type = r.Type, Status = r.Status, BrokerId = r.BrokerId,
                TraderId = r.TraderId, ClientId = r.ClientId, MaklerId = r.MaklerId, ReceiveDate = DateTime.Now, RequestTime = DateTime.Now,
                WSConnectionId = r.WsConnectionId, SessionId = r.SessionId, SectionId = r.SectionId, TradeId = r.TradeId, ConnectedServerAddress = r.ConnectedServerAddress
            };
            bid.RequestId = bid.Id;
            if (r.Status == BidStatus.Cancelled)
            {
                var known = Bids.FirstOrDefault(b => b.Id == (string.IsNullOrEmpty(r.Uuid) ? r.RequestId : r.Uuid) && b.TraderId == r.TraderId);
                if (known == null || known.Status == BidStatus.Cancelled) return (bid, "Заявка не найдена или уже снята");
                known.Status = BidStatus.Cancelled;
                return (known, null);
            }
            var contract = Contract(r.Contract);
            var session = RunningSession;
            var section = session?.Sections.FirstOrDefault(s => s.Status == SectionStatus.Run && s.ContractIds.Contains(r.Contract));
            var error = contract == null ? "Контракт не найден"
                : section == null ? "Контракт не торгуется в текущей секции"
                : section.Mode == SectionMode.None || (section.Mode == SectionMode.Sell) != (r.Direction == BidDirection.Sell) ? "Режим секции не соответствует направлению заявки"
                : r.Amount <= 0 || r.Price <= 0 ? "Количество и цена должны быть больше нуля"
                : Bids.Any(b => b.Id == bid.Id) ? "Заявка уже принята" : null;
            if (error != null) return (bid, error);
            (bid.TradeId, bid.SessionId, bid.SectionId) = (Trade.Id, session.Id, section.Id);
            Describe(bid);
            Bids.Add(bid);
            return (bid, null);
        }
    }

    // --- templates ---
    public List<BidTemplateGroupModel> Groups(string traderId) { lock (this) return TemplateGroups.Where(g => g.TraderId == traderId).ToList(); }

    public BidTemplateGroupModel AddGroup(string traderId, string name)
    {
        lock (this)
        {
            var id = NewId();
            var g = new BidTemplateGroupModel { Id = id, EntityId = long.Parse(id), TraderId = traderId, Name = name, CreatedDate = DateTime.Now };
            TemplateGroups.Add(g);
            return g;
        }
    }

    public bool DeleteGroup(string traderId, long groupId)
    {
        lock (this)
        {
            Templates.RemoveAll(t => t.TemplateId == groupId && TemplateGroups.Any(g => g.EntityId == groupId && g.TraderId == traderId));
            return TemplateGroups.RemoveAll(g => g.EntityId == groupId && g.TraderId == traderId) > 0;
        }
    }

    public List<BidResultModel> GroupTemplates(long groupId)
    {
        lock (this)
            return Templates.Where(t => t.TemplateId == groupId).Select(t =>
            {
                var b = new BidResultModel { Id = t.Id, ContractId = t.ContractId, ClientId = t.ClientId, Amount = t.Amount, Price = t.Price, Direction = BidDirection.Sell, Type = BidType.Order };
                Describe(b);
                return b;
            }).ToList();
    }

    public List<BidTemplateModel> ContractTemplates(long? groupId, long contractId)
    {
        lock (this) return Templates.Where(t => t.ContractId == contractId && (groupId == null || t.TemplateId == groupId)).ToList();
    }

    public string SaveTemplate(BidTemplateModel t, bool add)
    {
        lock (this)
        {
            if (!TemplateGroups.Any(g => g.EntityId == t.TemplateId)) return "Группа шаблонов не найдена";
            if (Contract(t.ContractId) == null) return "Контракт не найден";
            if (add)
            {
                t.Id = NewId();
                t.EntityId = long.Parse(t.Id);
                Templates.Add(t);
                return null;
            }
            var old = Templates.FirstOrDefault(x => x.Id == t.Id);
            if (old == null) return "Шаблон не найден";
            (old.TemplateId, old.ClientId, old.ContractId, old.Price, old.Amount) = (t.TemplateId, t.ClientId, t.ContractId, t.Price, t.Amount);
            return null;
        }
    }

    public bool DeleteTemplate(string id) { lock (this) return Templates.RemoveAll(t => t.Id == id) > 0; }

    // --- balancer, desktop sessions ---
    public List<ResponderInfo> ResponderList() { lock (this) return Responders.ToList(); }

    public void AddSession(DesktopInfo info) { lock (this) _desktops[info.UserToken] = info; }

    public bool RemoveSession(string userId) { lock (this) return _desktops.Remove(userId); }

    public bool SetAvailability(string userId)
    {
        lock (this)
        {
            if (!_desktops.TryGetValue(userId, out var d)) return false;
            (d.Pending, d.Connected, d.SystemDate) = (false, true, DateTime.Now);
            return true;
        }
    }

    public List<DesktopInfo> Sessions() { lock (this) return _desktops.Values.ToList(); }

    /// <summary>
    /// Marks every session as awaiting an answer; one still awaiting from the last poll counts as gone.
    /// </summary>
    public List<string> PollSessions()
    {
        lock (this)
        {
            foreach (var d in _desktops.Values)
                (d.Connected, d.Pending) = (d.Connected && !d.Pending, true);
            return _desktops.Keys.ToList();
        }
    }

    // --- operator ---
    public TradeCommand Apply(OperatorCommand cmd)
    {
        lock (this)
        {
            var session = Trade.Sessions.FirstOrDefault(s => s.Id == cmd.SessionId || s.Sections.Any(x => x.Id == cmd.SectionId));
            if (session == null) return null;
            var result = new TradeCommand { Command = cmd.Command, Session = session, Sections = session.Sections };
            switch (cmd.Command)
            {
                case CommandType.StartSection:
                case CommandType.StopSection:
                    var section = session.Sections.FirstOrDefault(x => x.Id == cmd.SectionId);
                    if (section == null) return null;
                    section.Status = cmd.Command == CommandType.StartSection ? SectionStatus.Run : SectionStatus.Stop;
                    section.MatchingStatus = cmd.Command == CommandType.StartSection ? ProcessStatus.Run : ProcessStatus.Stop;
                    section.Mode = cmd.Mode ?? section.Mode;
                    result.Sections = new List<SectionModel> { section };
                    break;
                default:
                    session.Status = cmd.Command == CommandType.StartSession || cmd.Command == CommandType.AddSession ? ProcessStatus.Run : ProcessStatus.Stop;
                    break;
            }
            return result;
        }
    }

    public bool Block(string userId)
    {
        lock (this)
        {
            var u = User(userId);
            if (u == null) return false;
            u.Status = UserStatus.Blocked;
            foreach (var t in _tokens.Where(t => t.Value == userId).ToList()) _tokens.Remove(t.Key);
            return true;
        }
    }

    public bool CancelRelation(string traderId)
    {
        lock (this)
        {
            var r = BrokerRelation(traderId);
            if (r != null) r.Status = RelationStatus.Cancelled;
            return r != null;
        }
    }
}
