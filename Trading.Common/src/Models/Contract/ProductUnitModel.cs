/*
 * Named product unit with a description; ContractModel.LotWithUnit shows its Name.
 */
namespace Trading.Common.Models.Contract
{
    public class ProductUnitModel : AuditBaseModel
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
