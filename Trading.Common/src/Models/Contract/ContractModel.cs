/*
 * Describes a tradable contract: its product, mark, unit and package, location, origin and
 * delivery basis, start price and currency, payment, delivery and pledge terms, underload rules,
 * form, type and status. Several related entities appear twice, as a nullable id and as an
 * optional nested model such as ProductId and Product. Nothing in this class keeps the two in
 * step, so a caller may find one filled and the other not.
 */
using SP.Common.Enums.Contracts;
using System;
using Trading.Common.Models.User;

namespace Trading.Common.Models.Contract
{
    public class ContractModel : AuditBaseModel
    {
        public string Number { get; set; }

        public int Version { get; set; }

        public string UserId { get; set; }

        public string UserName { get; set; }

        public UserModel User { get; set; }

        /// <summary>
        /// The nullable id and the nested model below are set separately; code reading the product
        /// should check whichever one it relies on.
        /// </summary>
        public long? ProductId { get; set; }

        public ProductModel Product { get; set; }

        public long? MarkId { get; set; }

        public ProductMarkModel Mark { get; set; }

        public long? UnitId { get; set; }

        public ProductUnitModel Unit { get; set; }

        public long? PackageId { get; set; }

        public ProductPackageModel Package { get; set; }

        public int Lot { get; set; }

        public int? LocationId { get; set; }

        public int? LocationRegionId { get; set; }

        public string LocationAddress { get; set; }

        public int? OriginCountryId { get; set; }

        public int? DeliveryBasisId { get; set; }

        public decimal ConvertCoefficientToTN { get; set; }

        public decimal StartPrice { get; set; }

        public int? CurrencyId { get; set; }

        public int PaymentType { get; set; }

        public int PaymentPeriod { get; set; }

        public int DeliveryPeriod { get; set; }

        public decimal SellerPledgePercent { get; set; }

        public decimal BuyerPledgePercent { get; set; }

        public string ClearingAccount { get; set; }

        public int? BankAccountId { get; set; }

        public bool PackageCostIn { get; set; }

        public bool ReturnableContainer { get; set; }

        public int? UnderloadUnitId { get; set; }

        public decimal UnderloadAmount { get; set; }

        public CalculationType UnderloadCalculationRatio { get; set; }

        public decimal UnderloadLimit { get; set; }

        public string SpecialTerms { get; set; }

        public ContractFormType ContractForm { get; set; }

        public ContractType ContractType { get; set; }

        public bool AcceptWithPriceBelowStarting { get; set; }

        public int BiddingCountOnWeek { get; set; }

        public int AverageVolumeBidOnMonth { get; set; }

        /// <summary>
        /// These three dates are non-nullable, so an unset value reads as DateTime.MinValue, not
        /// null.
        /// </summary>
        public DateTime CreateDate { get; set; }

        public DateTime DecisionDate { get; set; }

        public DateTime SignDate { get; set; }

        public bool HasLicense { get; set; }

        public bool HasCertificate { get; set; }

        public bool IsActive { get; set; }

        public bool IsFromBroker { get; set; }

        public bool IsListed { get; set; }

        public ContractStatus Status { get; set; }

        public string Reason { get; set; }

        public long? ParentId { get; set; }

        public string Section { get; set; }

        /// <summary>
        /// Read-only text built from Lot and the unit name. With Unit null, the null-conditional
        /// inserts an empty string, so Lot 20 gives '20 ' with a trailing space.
        /// </summary>
        public string LotWithUnit { get => $"{Lot} {Unit?.Name}"; }

    }
}
