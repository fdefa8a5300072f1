/*
 * Named product category with a description, identified by the inherited ids.
 */
namespace Trading.Common.Models.Contract
{
    public class ProductCategoryModel : AuditBaseModel
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
