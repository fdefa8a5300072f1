/*
 * Named product package with a description, identified by the inherited ids.
 */
namespace Trading.Common.Models.Contract
{
    public class ProductPackageModel : AuditBaseModel
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
